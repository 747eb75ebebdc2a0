/*
 * Lets the Android runtime map a Java class name to the .NET type that wraps it by registering one
 * lookup delegate per Java package. RegisterPackages hands TypeManager two parallel arrays: the
 * package names and the delegates that answer for them. Each delegate builds its own static table
 * of "javaName:managedName" strings the first time it runs, keeps it for later calls, and passes
 * the table and the queried class name to the shared Lookup helper. Lookup asks TypeManager for
 * the matching managed name and turns it into a Type. It yields null when either step finds
 * nothing.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	/// <summary>
	/// Has only static state and static methods besides an empty constructor. Once a package table
	/// is built it stays for the life of the process, because no code in this class sets a table
	/// back to null.
	/// </summary>
	internal class __TypeRegistrations {

		/// <summary>
		/// Each table stays null until its package's lookup method first runs, so a package none of
		/// whose classes are ever queried allocates nothing. After that first run, every query for
		/// that package reuses the same array.
		/// </summary>
		static string [] package_com_mapbox_services_mappings;
		static string [] package_com_mapbox_services_commons_mappings;
		static string [] package_com_mapbox_services_commons_geojson_mappings;
		static string [] package_com_mapbox_services_commons_geojson_custom_mappings;
		static string [] package_com_mapbox_services_commons_models_mappings;
		static string [] package_com_mapbox_services_commons_tidy_mappings;
		static string [] package_com_mapbox_services_commons_turf_mappings;
		static string [] package_com_mapbox_services_commons_turf_models_mappings;
		static string [] package_com_mapbox_services_commons_utils_mappings;
		static string [] package_com_mapbox_services_directions_v4_mappings;
		static string [] package_com_mapbox_services_directions_v4_models_mappings;
		static string [] package_com_mapbox_services_directions_v5_mappings;
		static string [] package_com_mapbox_services_directions_v5_models_mappings;
		static string [] package_com_mapbox_services_geocoding_v5_mappings;
		static string [] package_com_mapbox_services_geocoding_v5_gson_mappings;
		static string [] package_com_mapbox_services_geocoding_v5_models_mappings;
		static string [] package_com_mapbox_services_mapmatching_v4_mappings;
		static string [] package_com_mapbox_services_mapmatching_v4_gson_mappings;
		static string [] package_com_mapbox_services_mapmatching_v4_models_mappings;
		static string [] package_com_mapbox_services_navigation_v5_mappings;
		static string [] package_com_mapbox_services_staticimage_v1_mappings;
		static string [] package_okhttp3_logging_mappings;

		static Converter<string, Type> servicesConverter;
		static Converter<string, Type> commonsConverter;
		static Converter<string, Type> commonsGeoJsonConverter;
		static Converter<string, Type> commonsGeoJsonCustomConverter;
		static Converter<string, Type> commonsModelsConverter;
		static Converter<string, Type> commonsTidyConverter;
		static Converter<string, Type> commonsTurfConverter;
		static Converter<string, Type> commonsTurfModelsConverter;
		static Converter<string, Type> commonsUtilsConverter;
		static Converter<string, Type> directionsV4Converter;
		static Converter<string, Type> directionsV4ModelsConverter;
		static Converter<string, Type> directionsV5Converter;
		static Converter<string, Type> directionsV5ModelsConverter;
		static Converter<string, Type> geocodingV5Converter;
		static Converter<string, Type> geocodingV5GsonConverter;
		static Converter<string, Type> geocodingV5ModelsConverter;
		static Converter<string, Type> mapMatchingV4Converter;
		static Converter<string, Type> mapMatchingV4GsonConverter;
		static Converter<string, Type> mapMatchingV4ModelsConverter;
		static Converter<string, Type> navigationV5Converter;
		static Converter<string, Type> staticImageV1Converter;
		static Converter<string, Type> okhttp3LoggingConverter;

		public __TypeRegistrations ()
		{
		}

		/// <summary>
		/// The lookup methods below are private and are referenced only here. The runtime therefore
		/// reaches them only through the delegates this call registers, and until it runs no class
		/// in these packages can be resolved through this class.
		/// </summary>
		public static void RegisterPackages ()
		{
			// The two arrays are matched by position: the package at index i is served by the
			// delegate at index i. Adding, removing or reordering an entry in one array without
			// the same change in the other sends queries for a package to another package's table.
			// Both arrays hold 22 entries. Package names use slashes, the same form as the Java
			// names inside each table.
			TypeManager.RegisterPackages (
					new string[]{
						"com/mapbox/services",
						"com/mapbox/services/commons",
						"com/mapbox/services/commons/geojson",
						"com/mapbox/services/commons/geojson/custom",
						"com/mapbox/services/commons/models",
						"com/mapbox/services/commons/tidy",
						"com/mapbox/services/commons/turf",
						"com/mapbox/services/commons/turf/models",
						"com/mapbox/services/commons/utils",
						"com/mapbox/services/directions/v4",
						"com/mapbox/services/directions/v4/models",
						"com/mapbox/services/directions/v5",
						"com/mapbox/services/directions/v5/models",
						"com/mapbox/services/geocoding/v5",
						"com/mapbox/services/geocoding/v5/gson",
						"com/mapbox/services/geocoding/v5/models",
						"com/mapbox/services/mapmatching/v4",
						"com/mapbox/services/mapmatching/v4/gson",
						"com/mapbox/services/mapmatching/v4/models",
						"com/mapbox/services/navigation/v5",
						"com/mapbox/services/staticimage/v1",
						"okhttp3/logging",
					},
					new Converter<string, Type>[]{
						lookup_com_mapbox_services_package,
						lookup_com_mapbox_services_commons_package,
						lookup_com_mapbox_services_commons_geojson_package,
						lookup_com_mapbox_services_commons_geojson_custom_package,
						lookup_com_mapbox_services_commons_models_package,
						lookup_com_mapbox_services_commons_tidy_package,
						lookup_com_mapbox_services_commons_turf_package,
						lookup_com_mapbox_services_commons_turf_models_package,
						lookup_com_mapbox_services_commons_utils_package,
						lookup_com_mapbox_services_directions_v4_package,
						lookup_com_mapbox_services_directions_v4_models_package,
						lookup_com_mapbox_services_directions_v5_package,
						lookup_com_mapbox_services_directions_v5_models_package,
						lookup_com_mapbox_services_geocoding_v5_package,
						lookup_com_mapbox_services_geocoding_v5_gson_package,
						lookup_com_mapbox_services_geocoding_v5_models_package,
						lookup_com_mapbox_services_mapmatching_v4_package,
						lookup_com_mapbox_services_mapmatching_v4_gson_package,
						lookup_com_mapbox_services_mapmatching_v4_models_package,
						lookup_com_mapbox_services_navigation_v5_package,
						lookup_com_mapbox_services_staticimage_v1_package,
						lookup_okhttp3_logging_package,
					}
			);
		}

		/// <summary>
		/// Shared by every package method. mappings is that package's table and javaType is the
		/// Java class name being asked about, in the same slash form as the part before each colon
		/// in the tables.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			// TypeManager.LookupTypeMapping resolves javaType against the table. A null result
			// means the table gives no managed name for that class, which happens for a Java class
			// in a listed package that has no wrapper entry.
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			// A null name is returned directly instead of being passed to Type.GetType.
			// Type.GetType with a single string argument returns null rather than throwing when it
			// cannot find the type, so the caller also gets null when a name was found but its
			// type cannot be loaded.
			return t == null ? null : Type.GetType (t);
		}

		/// <summary>
		/// Serves "com/mapbox/services", whose table has a single entry, so Constants is the only
		/// class in that package that resolves. Example: the first query for
		/// "com/mapbox/services/Constants" builds the one-line table, and Lookup then resolves the
		/// name Mapbox.Services.Constants to a Type. A later query for any other class in the
		/// package gets null.
		/// </summary>
		static Type lookup_com_mapbox_services_package (string klass)
		{
			// The null test makes the table build only once. Every later call skips the allocation
			// and reuses the stored array, and every package method below follows the same
			// pattern.
			if (package_com_mapbox_services_mappings == null) {
				package_com_mapbox_services_mappings = new string[]{
					"com/mapbox/services/Constants:Mapbox.Services.Constants",
				};
			}
			return Lookup (package_com_mapbox_services_mappings, klass);
		}
		/// <summary>
		/// Serves only the direct members of "com/mapbox/services/commons": the builder, service
		/// and exception types. Classes in deeper packages such as geojson, turf or utils are
		/// listed in their own tables below and are not found here.
		/// </summary>
		static Type lookup_com_mapbox_services_commons_package (string klass)
		{
			if (package_com_mapbox_services_commons_mappings == null) {
				package_com_mapbox_services_commons_mappings = new string[]{
					"com/mapbox/services/commons/MapboxBuilder:Mapbox.Services.Commons.MapboxBuilder",
					"com/mapbox/services/commons/MapboxService:Mapbox.Services.Commons.MapboxService",
					"com/mapbox/services/commons/ServicesException:Mapbox.Services.Commons.ServicesException",
				};
			}
			return Lookup (package_com_mapbox_services_commons_mappings, klass);
		}
		/// <summary>
		/// Ten GeoJSON feature and geometry classes. In each entry the text before the colon is the
		/// full Java name and the text after it is the managed name. When a class is renamed on
		/// either side, its entry must be edited to match.
		/// </summary>
		static Type lookup_com_mapbox_services_commons_geojson_package (string klass)
		{
			if (package_com_mapbox_services_commons_geojson_mappings == null) {
				package_com_mapbox_services_commons_geojson_mappings = new string[]{
					"com/mapbox/services/commons/geojson/BaseFeatureCollection:Mapbox.Services.Commons.GeoJson.BaseFeatureCollection",
					"com/mapbox/services/commons/geojson/Feature:Mapbox.Services.Commons.GeoJson.Feature",
					"com/mapbox/services/commons/geojson/FeatureCollection:Mapbox.Services.Commons.GeoJson.FeatureCollection",
					"com/mapbox/services/commons/geojson/GeometryCollection:Mapbox.Services.Commons.GeoJson.GeometryCollection",
					"com/mapbox/services/commons/geojson/LineString:Mapbox.Services.Commons.GeoJson.LineString",
					"com/mapbox/services/commons/geojson/MultiLineString:Mapbox.Services.Commons.GeoJson.MultiLineString",
					"com/mapbox/services/commons/geojson/MultiPoint:Mapbox.Services.Commons.GeoJson.MultiPoint",
					"com/mapbox/services/commons/geojson/MultiPolygon:Mapbox.Services.Commons.GeoJson.MultiPolygon",
					"com/mapbox/services/commons/geojson/Point:Mapbox.Services.Commons.GeoJson.Point",
					"com/mapbox/services/commons/geojson/Polygon:Mapbox.Services.Commons.GeoJson.Polygon",
				};
			}
			return Lookup (package_com_mapbox_services_commons_geojson_mappings, klass);
		}
		/// <summary>
		/// Three Gson serializer and deserializer classes for geometries and positions. They are
		/// registered as their own package even though the Java path extends the geojson path, so
		/// they are not in the geojson table above.
		/// </summary>
		static Type lookup_com_mapbox_services_commons_geojson_custom_package (string klass)
		{
			if (package_com_mapbox_services_commons_geojson_custom_mappings == null) {
				package_com_mapbox_services_commons_geojson_custom_mappings = new string[]{
					"com/mapbox/services/commons/geojson/custom/GeometryDeserializer:Mapbox.Services.Commons.GeoJson.Custom.GeometryDeserializer",
					"com/mapbox/services/commons/geojson/custom/PositionDeserializer:Mapbox.Services.Commons.GeoJson.Custom.PositionDeserializer",
					"com/mapbox/services/commons/geojson/custom/PositionSerializer:Mapbox.Services.Commons.GeoJson.Custom.PositionSerializer",
				};
			}
			return Lookup (package_com_mapbox_services_commons_geojson_custom_mappings, klass);
		}
		/// <summary>
		/// A single entry, Position. It is the only class in commons/models that resolves through
		/// this table.
		/// </summary>
		static Type lookup_com_mapbox_services_commons_models_package (string klass)
		{
			if (package_com_mapbox_services_commons_models_mappings == null) {
				package_com_mapbox_services_commons_models_mappings = new string[]{
					"com/mapbox/services/commons/models/Position:Mapbox.Services.Commons.Models.Position",
				};
			}
			return Lookup (package_com_mapbox_services_commons_models_mappings, klass);
		}
		/// <summary>
		/// The managed namespace does not always mirror the Java package. The Java package tidy
		/// maps to a type in Mapbox.Services.Commons.Tidying, so the managed side of an entry
		/// cannot be derived from the Java side by changing letter case.
		/// </summary>
		static Type lookup_com_mapbox_services_commons_tidy_package (string klass)
		{
			if (package_com_mapbox_services_commons_tidy_mappings == null) {
				package_com_mapbox_services_commons_tidy_mappings = new string[]{
					"com/mapbox/services/commons/tidy/Tidy:Mapbox.Services.Commons.Tidying.Tidy",
				};
			}
			return Lookup (package_com_mapbox_services_commons_tidy_mappings, klass);
		}
		/// <summary>
		/// Eight Turf classes, holding the constants, exception, grids, helpers, invariant, joins,
		/// measurement and misc groups. The result model in the turf/models subpackage is kept in
		/// the next table, not here.
		/// </summary>
		static Type lookup_com_mapbox_services_commons_turf_package (string klass)
		{
			if (package_com_mapbox_services_commons_turf_mappings == null) {
				package_com_mapbox_services_commons_turf_mappings = new string[]{
					"com/mapbox/services/commons/turf/TurfConstants:Mapbox.Services.Commons.Turf.TurfConstants",
					"com/mapbox/services/commons/turf/TurfException:Mapbox.Services.Commons.Turf.TurfException",
					"com/mapbox/services/commons/turf/TurfGrids:Mapbox.Services.Commons.Turf.TurfGrids",
					"com/mapbox/services/commons/turf/TurfHelpers:Mapbox.Services.Commons.Turf.TurfHelpers",
					"com/mapbox/services/commons/turf/TurfInvariant:Mapbox.Services.Commons.Turf.TurfInvariant",
					"com/mapbox/services/commons/turf/TurfJoins:Mapbox.Services.Commons.Turf.TurfJoins",
					"com/mapbox/services/commons/turf/TurfMeasurement:Mapbox.Services.Commons.Turf.TurfMeasurement",
					"com/mapbox/services/commons/turf/TurfMisc:Mapbox.Services.Commons.Turf.TurfMisc",
				};
			}
			return Lookup (package_com_mapbox_services_commons_turf_mappings, klass);
		}
		/// <summary>
		/// A single entry, LineIntersectsResult, for the turf/models subpackage, which is
		/// registered separately from its parent turf package.
		/// </summary>
		static Type lookup_com_mapbox_services_commons_turf_models_package (string klass)
		{
			if (package_com_mapbox_services_commons_turf_models_mappings == null) {
				package_com_mapbox_services_commons_turf_models_mappings = new string[]{
					"com/mapbox/services/commons/turf/models/LineIntersectsResult:Mapbox.Services.Commons.Turf.Models.LineIntersectsResult",
				};
			}
			return Lookup (package_com_mapbox_services_commons_turf_models_mappings, klass);
		}
		/// <summary>
		/// Three utility classes. Each one maps to a managed type of the same simple name under
		/// Mapbox.Services.Commons.Utils.
		/// </summary>
		static Type lookup_com_mapbox_services_commons_utils_package (string klass)
		{
			if (package_com_mapbox_services_commons_utils_mappings == null) {
				package_com_mapbox_services_commons_utils_mappings = new string[]{
					"com/mapbox/services/commons/utils/MapboxUtils:Mapbox.Services.Commons.Utils.MapboxUtils",
					"com/mapbox/services/commons/utils/PolylineUtils:Mapbox.Services.Commons.Utils.PolylineUtils",
					"com/mapbox/services/commons/utils/TextUtils:Mapbox.Services.Commons.Utils.TextUtils",
				};
			}
			return Lookup (package_com_mapbox_services_commons_utils_mappings, klass);
		}
		/// <summary>
		/// Version 4 directions entry points. The nested Java class is written with Java's $
		/// separator, MapboxDirections$Builder, and its managed counterpart is written with a slash
		/// after the enclosing type, MapboxDirections/Builder. The outer class and the nested class
		/// each need their own entry, because each one is looked up by its own name.
		/// </summary>
		static Type lookup_com_mapbox_services_directions_v4_package (string klass)
		{
			if (package_com_mapbox_services_directions_v4_mappings == null) {
				package_com_mapbox_services_directions_v4_mappings = new string[]{
					"com/mapbox/services/directions/v4/DirectionsCriteria:Mapbox.Services.Directions.V4.DirectionsCriteria",
					"com/mapbox/services/directions/v4/MapboxDirections:Mapbox.Services.Directions.V4.MapboxDirections",
					"com/mapbox/services/directions/v4/MapboxDirections$Builder:Mapbox.Services.Directions.V4.MapboxDirections/Builder",
				};
			}
			return Lookup (package_com_mapbox_services_directions_v4_mappings, klass);
		}
		/// <summary>
		/// Nine version 4 response model classes. Several simple names, such as DirectionsResponse,
		/// DirectionsRoute and StepManeuver, reappear in the version 5 models table. They stay
		/// distinct because both the Java name and the managed name include the version segment.
		/// </summary>
		static Type lookup_com_mapbox_services_directions_v4_models_package (string klass)
		{
			if (package_com_mapbox_services_directions_v4_models_mappings == null) {
				package_com_mapbox_services_directions_v4_models_mappings = new string[]{
					"com/mapbox/services/directions/v4/models/DirectionsFeature:Mapbox.Services.Directions.V4.Models.DirectionsFeature",
					"com/mapbox/services/directions/v4/models/DirectionsResponse:Mapbox.Services.Directions.V4.Models.DirectionsResponse",
					"com/mapbox/services/directions/v4/models/DirectionsRoute:Mapbox.Services.Directions.V4.Models.DirectionsRoute",
					"com/mapbox/services/directions/v4/models/FeatureGeometry:Mapbox.Services.Directions.V4.Models.FeatureGeometry",
					"com/mapbox/services/directions/v4/models/FeatureProperties:Mapbox.Services.Directions.V4.Models.FeatureProperties",
					"com/mapbox/services/directions/v4/models/ManeuverPoint:Mapbox.Services.Directions.V4.Models.ManeuverPoint",
					"com/mapbox/services/directions/v4/models/RouteStep:Mapbox.Services.Directions.V4.Models.RouteStep",
					"com/mapbox/services/directions/v4/models/StepManeuver:Mapbox.Services.Directions.V4.Models.StepManeuver",
					"com/mapbox/services/directions/v4/models/Waypoint:Mapbox.Services.Directions.V4.Models.Waypoint",
				};
			}
			return Lookup (package_com_mapbox_services_directions_v4_models_mappings, klass);
		}
		/// <summary>
		/// Version 5 directions entry points. This table has the same three-entry shape as the
		/// version 4 table and differs only in the v5 segment on both sides.
		/// </summary>
		static Type lookup_com_mapbox_services_directions_v5_package (string klass)
		{
			if (package_com_mapbox_services_directions_v5_mappings == null) {
				package_com_mapbox_services_directions_v5_mappings = new string[]{
					"com/mapbox/services/directions/v5/DirectionsCriteria:Mapbox.Services.Directions.V5.DirectionsCriteria",
					"com/mapbox/services/directions/v5/MapboxDirections:Mapbox.Services.Directions.V5.MapboxDirections",
					"com/mapbox/services/directions/v5/MapboxDirections$Builder:Mapbox.Services.Directions.V5.MapboxDirections/Builder",
				};
			}
			return Lookup (package_com_mapbox_services_directions_v5_mappings, klass);
		}
		/// <summary>
		/// Seven version 5 model classes, covering the response, route, legs, steps, intersections,
		/// maneuvers and waypoints.
		/// </summary>
		static Type lookup_com_mapbox_services_directions_v5_models_package (string klass)
		{
			if (package_com_mapbox_services_directions_v5_models_mappings == null) {
				package_com_mapbox_services_directions_v5_models_mappings = new string[]{
					"com/mapbox/services/directions/v5/models/DirectionsResponse:Mapbox.Services.Directions.V5.Models.DirectionsResponse",
					"com/mapbox/services/directions/v5/models/DirectionsRoute:Mapbox.Services.Directions.V5.Models.DirectionsRoute",
					"com/mapbox/services/directions/v5/models/DirectionsWaypoint:Mapbox.Services.Directions.V5.Models.DirectionsWaypoint",
					"com/mapbox/services/directions/v5/models/LegStep:Mapbox.Services.Directions.V5.Models.LegStep",
					"com/mapbox/services/directions/v5/models/RouteLeg:Mapbox.Services.Directions.V5.Models.RouteLeg",
					"com/mapbox/services/directions/v5/models/StepIntersection:Mapbox.Services.Directions.V5.Models.StepIntersection",
					"com/mapbox/services/directions/v5/models/StepManeuver:Mapbox.Services.Directions.V5.Models.StepManeuver",
				};
			}
			return Lookup (package_com_mapbox_services_directions_v5_models_mappings, klass);
		}
		/// <summary>
		/// Geocoding entry points and their nested builder. The managed namespace is spelled
		/// GeoCoding, with a capital C, while the Java package is geocoding, so new entries must
		/// copy the managed spelling exactly rather than recasing the Java path.
		/// </summary>
		static Type lookup_com_mapbox_services_geocoding_v5_package (string klass)
		{
			if (package_com_mapbox_services_geocoding_v5_mappings == null) {
				package_com_mapbox_services_geocoding_v5_mappings = new string[]{
					"com/mapbox/services/geocoding/v5/GeocodingCriteria:Mapbox.Services.GeoCoding.V5.GeocodingCriteria",
					"com/mapbox/services/geocoding/v5/MapboxGeocoding:Mapbox.Services.GeoCoding.V5.MapboxGeocoding",
					"com/mapbox/services/geocoding/v5/MapboxGeocoding$Builder:Mapbox.Services.GeoCoding.V5.MapboxGeocoding/Builder",
				};
			}
			return Lookup (package_com_mapbox_services_geocoding_v5_mappings, klass);
		}
		/// <summary>
		/// A single Gson deserializer for geocoding geometry, kept in its own table because it
		/// lives in a separate gson subpackage.
		/// </summary>
		static Type lookup_com_mapbox_services_geocoding_v5_gson_package (string klass)
		{
			if (package_com_mapbox_services_geocoding_v5_gson_mappings == null) {
				package_com_mapbox_services_geocoding_v5_gson_mappings = new string[]{
					"com/mapbox/services/geocoding/v5/gson/CarmenGeometryDeserializer:Mapbox.Services.GeoCoding.V5.Gson.CarmenGeometryDeserializer",
				};
			}
			return Lookup (package_com_mapbox_services_geocoding_v5_gson_mappings, klass);
		}
		/// <summary>
		/// Four geocoding result model classes, all under the same GeoCoding managed namespace as
		/// the entry points above.
		/// </summary>
		static Type lookup_com_mapbox_services_geocoding_v5_models_package (string klass)
		{
			if (package_com_mapbox_services_geocoding_v5_models_mappings == null) {
				package_com_mapbox_services_geocoding_v5_models_mappings = new string[]{
					"com/mapbox/services/geocoding/v5/models/CarmenContext:Mapbox.Services.GeoCoding.V5.Models.CarmenContext",
					"com/mapbox/services/geocoding/v5/models/CarmenFeature:Mapbox.Services.GeoCoding.V5.Models.CarmenFeature",
					"com/mapbox/services/geocoding/v5/models/CarmenFeatureCollection:Mapbox.Services.GeoCoding.V5.Models.CarmenFeatureCollection",
					"com/mapbox/services/geocoding/v5/models/GeocodingResponse:Mapbox.Services.GeoCoding.V5.Models.GeocodingResponse",
				};
			}
			return Lookup (package_com_mapbox_services_geocoding_v5_models_mappings, klass);
		}
		/// <summary>
		/// The map matching entry point and its nested builder, mapped with the same $ to slash
		/// convention used for the directions builders.
		/// </summary>
		static Type lookup_com_mapbox_services_mapmatching_v4_package (string klass)
		{
			if (package_com_mapbox_services_mapmatching_v4_mappings == null) {
				package_com_mapbox_services_mapmatching_v4_mappings = new string[]{
					"com/mapbox/services/mapmatching/v4/MapboxMapMatching:Mapbox.Services.MapMatching.V4.MapboxMapMatching",
					"com/mapbox/services/mapmatching/v4/MapboxMapMatching$Builder:Mapbox.Services.MapMatching.V4.MapboxMapMatching/Builder",
				};
			}
			return Lookup (package_com_mapbox_services_mapmatching_v4_mappings, klass);
		}
		/// <summary>
		/// A single Gson geometry deserializer for map matching, registered as a separate
		/// subpackage from the models below.
		/// </summary>
		static Type lookup_com_mapbox_services_mapmatching_v4_gson_package (string klass)
		{
			if (package_com_mapbox_services_mapmatching_v4_gson_mappings == null) {
				package_com_mapbox_services_mapmatching_v4_gson_mappings = new string[]{
					"com/mapbox/services/mapmatching/v4/gson/MapMatchingGeometryDeserializer:Mapbox.Services.MapMatching.V4.Gson.MapMatchingGeometryDeserializer",
				};
			}
			return Lookup (package_com_mapbox_services_mapmatching_v4_gson_mappings, klass);
		}
		/// <summary>
		/// A single entry, MapMatchingResponse. It is the only model class in this package that
		/// resolves.
		/// </summary>
		static Type lookup_com_mapbox_services_mapmatching_v4_models_package (string klass)
		{
			if (package_com_mapbox_services_mapmatching_v4_models_mappings == null) {
				package_com_mapbox_services_mapmatching_v4_models_mappings = new string[]{
					"com/mapbox/services/mapmatching/v4/models/MapMatchingResponse:Mapbox.Services.MapMatching.V4.Models.MapMatchingResponse",
				};
			}
			return Lookup (package_com_mapbox_services_mapmatching_v4_models_mappings, klass);
		}
		/// <summary>
		/// A single entry, RouteUtils, for the version 5 navigation package.
		/// </summary>
		static Type lookup_com_mapbox_services_navigation_v5_package (string klass)
		{
			if (package_com_mapbox_services_navigation_v5_mappings == null) {
				package_com_mapbox_services_navigation_v5_mappings = new string[]{
					"com/mapbox/services/navigation/v5/RouteUtils:Mapbox.Services.Navigation.V5.RouteUtils",
				};
			}
			return Lookup (package_com_mapbox_services_navigation_v5_mappings, klass);
		}
		/// <summary>
		/// The static image entry point and its nested builder, mapped with the same $ to slash
		/// convention as the other builders.
		/// </summary>
		static Type lookup_com_mapbox_services_staticimage_v1_package (string klass)
		{
			if (package_com_mapbox_services_staticimage_v1_mappings == null) {
				package_com_mapbox_services_staticimage_v1_mappings = new string[]{
					"com/mapbox/services/staticimage/v1/MapboxStaticImage:Mapbox.Services.StaticImage.V1.MapboxStaticImage",
					"com/mapbox/services/staticimage/v1/MapboxStaticImage$Builder:Mapbox.Services.StaticImage.V1.MapboxStaticImage/Builder",
				};
			}
			return Lookup (package_com_mapbox_services_staticimage_v1_mappings, klass);
		}
		/// <summary>
		/// The only table for a package outside com/mapbox. Its one entry is an anonymous class
		/// declared inside HttpLoggingInterceptor's nested Logger type, which Java names with the
		/// $1 suffix. It maps to a managed nested type called Logger1 under HttpLoggingInterceptor,
		/// and every other class in okhttp3/logging resolves to null here.
		/// </summary>
		static Type lookup_okhttp3_logging_package (string klass)
		{
			if (package_okhttp3_logging_mappings == null) {
				package_okhttp3_logging_mappings = new string[]{
					"okhttp3/logging/HttpLoggingInterceptor$Logger$1:Okhttp3.Logging.HttpLoggingInterceptor/Logger1",
				};
			}
			return Lookup (package_okhttp3_logging_mappings, klass);
		}
	}
}
