namespace JCommon
{
    using System;
    using System.Windows.Forms;

    public class ViewElementChangedEventArgs : EventArgs
    {
        public ViewElementChangedEventArgs(object element)
        {
            this.Element = element;
        }

        public object Element { get; private set; }
    }

    /// <summary>Tells the screens that an element they show has changed.</summary>
    public class ViewMng
    {
        private static readonly ViewMng instance = new ViewMng();

        public event EventHandler<ViewElementChangedEventArgs> ViewElementChanged;

        /// <summary>True while the screens are being refreshed: they do not store then.</summary>
        public bool IsOnChanging { get; private set; }

        /// <summary>The notifier of the whole radio.</summary>
        public static ViewMng GetInstance()
        {
            return instance;
        }

        public void DoChange(object element)
        {
            bool wasChanging = IsOnChanging;
            IsOnChanging = true;
            try
            {
                if (ViewElementChanged == null) return;
                foreach (EventHandler<ViewElementChangedEventArgs> handler in ViewElementChanged.GetInvocationList())
                {
                    // a closed screen is no more told, and forgotten
                    Control screen = handler.Target as Control;
                    if (screen != null && screen.IsDisposed)
                    {
                        ViewElementChanged -= handler;
                        continue;
                    }
                    handler(this, new ViewElementChangedEventArgs(element));
                }
            }
            finally
            {
                IsOnChanging = wasChanging;
            }
        }
    }
}
