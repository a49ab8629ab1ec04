using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    /// <summary>
    /// Covers the app while a task runs, with a status line and a cancel button. The caller opens
    /// it and closes it when the task ends; after the time given to Init it closes by itself.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BusyTaskPopup : PopupBase
    {
        bool closed;

        public BusyTaskPopup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised when the user cancels; the popup then closes.
        /// </summary>
        public event EventHandler Cancel;

        public string StatusText
        {
            get { return statusLabel.Text; }
            set { statusLabel.Text = value; }
        }

        /// <summary>
        /// The popup closes by itself once the timeout has passed; TimeSpan.MaxValue keeps it open
        /// until it is closed.
        /// </summary>
        public void Init(TimeSpan timeout)
        {
            if (timeout == TimeSpan.MaxValue)
            {
                return;
            }

            Device.StartTimer(timeout, () =>
            {
                if (!closed)
                {
                    Close();
                }
                return false;
            });
        }

        public override void Close()
        {
            closed = true;
            base.Close();
        }

        void CancelClicked(object sender, EventArgs e)
        {
            Cancel?.Invoke(this, EventArgs.Empty);
            Close();
        }
    }
}
