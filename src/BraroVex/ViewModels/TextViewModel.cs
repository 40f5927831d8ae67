namespace BraroVex.ViewModels
{
    // ReSharper disable once ClassNeverInstantiated.Global
    /// <summary>
    /// View model for a simple text display window
    /// </summary>
    // ReSharper disable once UnusedType.Global
    internal class TextViewModel
    {
        /// <summary>
        /// Both start empty, but the constructor overwrites them, so a null argument leaves the
        /// property null.
        /// </summary>
        private string _title = string.Empty;
        private string _data = string.Empty;

        /// <summary>
        /// Title to display
        /// </summary>
        public string Title
        {
            get => _title;
            set
            {
                if (value == _title) return;
                _title = value;
            }
        }
        /// <summary>
        /// Text to display
        /// </summary>
        public string Data
        {
            get => _data;
            set
            {
                if (value == _data) return;
                _data = value;
            }
        }
        /// <summary>
        /// Arg Ctor
        /// </summary>
        /// <param name="title">Title to display</param>
        /// <param name="data">Text for display</param>
        public TextViewModel(string title, string data)
        {
            // Data is bound one-way to a read-only box, so nothing is written back here.
            Title = title;
            Data = data;
        }

    }
}
