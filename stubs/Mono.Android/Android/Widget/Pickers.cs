// Stand-in for Mono.Android's Android.Widget.DatePicker and TimePicker: each holds the date or the
// time it shows, which starts, as on the phone, at the current date and time; nothing is drawn.
// The device's screen shows the value (Rows) and `pick ID N` sets it (PickRow).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public DateTime DateTime { get; set; } = DateTime.Today;

        public IList<string> Rows()
        {
            return new List<string> { DateTime.ToString("yyyy-MM-dd") };
        }

        // `pick ID N`: the date N days from today.
        public bool PickRow(int n)
        {
            DateTime = DateTime.Today.AddDays(n);
            return true;
        }
    }

    public class TimePicker : FrameLayout
    {
        public TimePicker(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public int Hour { get; set; } = DateTime.Now.Hour;
        public int Minute { get; set; } = DateTime.Now.Minute;

        public IList<string> Rows()
        {
            return new List<string> { Hour.ToString("00") + ":" + Minute.ToString("00") };
        }

        // `pick ID N`: N o'clock; false past 23.
        public bool PickRow(int n)
        {
            if (n < 0 || n > 23)
                return false;
            Hour = n;
            Minute = 0;
            return true;
        }
    }
}
