using System;
using System.Collections.Generic;
using System.Linq;

namespace Garrolor.Software.NCGage.HelperLib
{
    /// <summary>
    /// The messages the program gives the user while it runs: errors, which the error report
    /// screen lists, and basic information such as a saved report's path. Each new message is
    /// also handed to MessageIncreased.
    /// </summary>
    public class InformationManager
    {
        public enum TextLevel
        {
            Basic,
            Error,
        }

        private static readonly InformationManager _instance = new InformationManager();
        private readonly List<KeyValuePair<TextLevel, string>> _messages = new List<KeyValuePair<TextLevel, string>>();

        public static InformationManager Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Raised with the text of each message added.
        /// </summary>
        public event Action<string> MessageIncreased;

        /// <summary>
        /// The time now, as the messages show it.
        /// </summary>
        public string CurrentTime
        {
            get { return DateTime.Now.ToString(); }
        }

        /// <summary>
        /// Adds an error message; format and args as string.Format takes them.
        /// </summary>
        public void AddInformation(string format, params object[] args)
        {
            Add(TextLevel.Error, format, args);
        }

        public void AddBasicInformation(string format, params object[] args)
        {
            Add(TextLevel.Basic, format, args);
        }

        public List<string> GetMessages(TextLevel level)
        {
            lock (_messages)
            {
                return _messages.Where(p => p.Key == level).Select(p => p.Value).ToList();
            }
        }

        private void Add(TextLevel level, string format, object[] args)
        {
            string text = args == null || args.Length == 0 ? format : string.Format(format, args);
            lock (_messages)
            {
                _messages.Add(new KeyValuePair<TextLevel, string>(level, text));
            }

            Action<string> handler = MessageIncreased;
            if (handler != null)
                handler(text);
        }
    }
}
