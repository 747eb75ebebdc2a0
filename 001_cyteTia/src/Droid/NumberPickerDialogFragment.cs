using Android.App;
using Android.Content;
using Android.Widget;

namespace cyteTia.Core.Interface
{
    /// <summary>
    /// Asks for a number of minutes from min to max in steps of five. The picker works on the
    /// step index (index i shows min + i * 5), starts at the given index and hands the chosen
    /// index to the listener when the dialog is confirmed.
    /// </summary>
    public class NumberPickerDialogFragment
    {
        const int Step = 5;
        readonly Context context;
        readonly int min, max, current;
        readonly NumberPicker.IOnValueChangeListener listener;

        public NumberPickerDialogFragment(Context context, int min, int max, int current, NumberPicker.IOnValueChangeListener listener)
        {
            this.context = context;
            this.min = min;
            this.max = max;
            this.current = current;
            this.listener = listener;
        }

        public void Show(FragmentManager manager, string tag)
        {
            var picker = new NumberPicker(context)
            {
                MinValue = 0,
                MaxValue = (max - min) / Step,
                WrapSelectorWheel = false
            };
            var values = new string[picker.MaxValue + 1];
            for (int i = 0; i < values.Length; i++) values[i] = (min + i * Step).ToString();
            picker.SetDisplayedValues(values);
            picker.Value = current;
            new AlertDialog.Builder(context)
                .SetView(picker)
                .SetPositiveButton("OK", (s, e) => listener.OnValueChange(picker, current, picker.Value))
                .SetNegativeButton("Cancel", (s, e) => { })
                .Create()
                .Show();
        }
    }
}
