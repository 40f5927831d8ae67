/*
 * Sorts five incoming tag collections, one per tag family, into two lists per family, using each
 * tag's TType. A tag whose TType equals the value its family checks for goes to the plain list,
 * and every other tag goes to the matching "_Hex" list. All sorting happens once, in the
 * constructor. After that, the properties only hold the results. Their setters swap the collection
 * reference and raise no property-changed event.
 */
using System.Collections.ObjectModel;
using KPUApp.Models;
using KPUApp.Models.TagParser;
using log4net;

namespace BraroVex.ViewModels
{
    /// <summary>
    /// Parse Results View Model
    /// </summary>
    // ReSharper disable once ClassNeverInstantiated.Global
    // ReSharper disable once UnusedType.Global
    internal class ParseResultsViewModel
    {
        private static readonly ILog Log = LogManager.GetLogger(nameof(ParseResultsViewModel));
        /// <summary>
        /// The plain lists hold tags whose TType passed their family's check in the constructor.
        /// Each list is created empty there before anything is added.
        /// </summary>
        private ObservableCollection<FciTag> _fciTags;
        private ObservableCollection<JmpsTag> _jmpsTags;
        private ObservableCollection<Ds100Tag> _ds100Tags;
        private ObservableCollection<MidsTag> _midsTags;
        private ObservableCollection<JtrsTag> _jtrsTags;
        /// <summary>
        /// The "_Hex" lists hold the remaining tags of each family. Every input tag lands in
        /// exactly one of its family's two lists.
        /// </summary>
        private ObservableCollection<FciTag> _fciTags_hex;
        private ObservableCollection<JmpsTag> _jmpsTags_hex;
        private ObservableCollection<Ds100Tag> _ds100Tags_hex;
        private ObservableCollection<MidsTag> _midsTags_hex;
        private ObservableCollection<JtrsTag> _jtrsTags_hex;

        /// <summary>
        /// FCI Tags
        /// </summary>
        public ObservableCollection<FciTag> FciTags
        {
            get => _fciTags;
            set
            {
                // Reassigning the same instance is a no-op. A different instance, even one with
                // equal contents, replaces the reference.
                if (value == _fciTags) return;
                _fciTags = value;
            }
        }
        /// <summary>
        /// JMPS Tags
        /// </summary>
        public ObservableCollection<JmpsTag> JmpsTags
        {
            get => _jmpsTags;
            set
            {
                if (value == _jmpsTags) return;
                _jmpsTags = value;
            }
        }
        /// <summary>
        /// DS100 Tags
        /// </summary>
        public ObservableCollection<Ds100Tag> Ds100Tags
        {
            get => _ds100Tags;
            set
            {
                if (value == _ds100Tags) return;
                _ds100Tags = value;
            }
        }
        /// <summary>
        /// MIDS tags
        /// </summary>
        public ObservableCollection<MidsTag> MidsTags
        {
            get => _midsTags;
            set
            {
                if (value == _midsTags) return;
                _midsTags = value;
            }
        }
        /// <summary>
        /// JTRS tags
        /// </summary>
        public ObservableCollection<JtrsTag> JtrsTags
        {
            get => _jtrsTags;
            set
            {
                if (value == _jtrsTags) return;
                _jtrsTags = value;
            }
        }
        /// <summary>
        /// AltHex Bytes for FCI
        /// </summary>
        public ObservableCollection<FciTag> FciTags_Hex
        {
            get => _fciTags_hex;
            set
            {
                if (value == _fciTags_hex) return;
                _fciTags_hex = value;
            }
        }
        /// <summary>
        /// AltHex bytes for JMPS
        /// </summary>
        public ObservableCollection<JmpsTag> JmpsTags_Hex
        {
            get => _jmpsTags_hex;
            set
            {
                if (value == _jmpsTags_hex) return;
                _jmpsTags_hex = value;
            }
        }
        /// <summary>
        /// AltHex Bytes for DS100
        /// </summary>
        public ObservableCollection<Ds100Tag> Ds100Tags_Hex
        {
            get => _ds100Tags_hex;
            set
            {
                if (value == _ds100Tags_hex) return;
                _ds100Tags_hex = value;
            }
        }
        /// <summary>
        /// AltHex bytes for MIDS
        /// </summary>
        public ObservableCollection<MidsTag> MidsTags_Hex
        {
            get => _midsTags_hex;
            set
            {
                if (value == _midsTags_hex) return;
                _midsTags_hex = value;
            }
        }
        /// <summary>
        /// AltHex Bytes for JTRS
        /// </summary>
        public ObservableCollection<JtrsTag> JtrsTags_Hex
        {
            get => _jtrsTags_hex;
            set
            {
                if (value == _jtrsTags_hex) return;
                _jtrsTags_hex = value;
            }
        }

        /// <summary>
        /// Arg Ctor
        /// </summary>
        /// <param name="fTags">FCI tags</param>
        /// <param name="pTags">JMPS Tags</param>
        /// <param name="dTags">DS100 Tags</param>
        /// <param name="mTags">MIDS Tags</param>
        /// <param name="jTags">JTRS Tags</param>
        public ParseResultsViewModel(ObservableCollection<FciTag> fTags, 
            ObservableCollection<JmpsTag> pTags, 
            ObservableCollection<Ds100Tag> dTags, 
            ObservableCollection<MidsTag> mTags, 
            ObservableCollection<JtrsTag> jTags)
        {
            // All ten lists must exist before the loops below run. The loops call Add on these
            // properties, which would throw if they were still null. Each list is new and empty,
            // so the results do not share instances with the arguments.
            FciTags = new ObservableCollection<FciTag>();
            JmpsTags = new ObservableCollection<JmpsTag>();
            Ds100Tags = new ObservableCollection<Ds100Tag>();
            MidsTags = new ObservableCollection<MidsTag>();
            JtrsTags = new ObservableCollection<JtrsTag>();
            FciTags_Hex = new ObservableCollection<FciTag>();
            JmpsTags_Hex = new ObservableCollection<JmpsTag>();
            Ds100Tags_Hex = new ObservableCollection<Ds100Tag>();
            MidsTags_Hex = new ObservableCollection<MidsTag>();
            JtrsTags_Hex = new ObservableCollection<JtrsTag>();
            // sort the incoming tags into (partial) parsed tags and bytearray tags
            foreach (FciTag t in fTags)
            {
                // For FCI the plain list takes tags whose TType is TagType.none, not a
                // family-specific value. For example, an FCI tag with TType none goes to FciTags,
                // while one with TType jmps goes to FciTags_Hex. A null fTags throws at the
                // foreach, and an empty one leaves both FCI lists empty.
                if (t.TType == TagType.none)
                {
                    FciTags.Add(t);
                }
                else
                {
                    FciTags_Hex.Add(t);
                }
            }
            // A JMPS tag goes to JmpsTags only when its TType is TagType.jmps. Any other value,
            // including none, sends it to JmpsTags_Hex. Each argument is enumerated exactly once
            // and is not modified.
            foreach (JmpsTag t in pTags)
            {
                if (t.TType == TagType.jmps)
                {
                    JmpsTags.Add(t);
                }
                else
                {
                    JmpsTags_Hex.Add(t);
                }
            }
            // A DS100 tag with TType ds100 goes to Ds100Tags; any other TType sends it to
            // Ds100Tags_Hex. Input order is kept within each output list.
            foreach (Ds100Tag t in dTags)
            {
                if (t.TType == TagType.ds100)
                {
                    Ds100Tags.Add(t);
                }
                else
                {
                    Ds100Tags_Hex.Add(t);
                }
            }
            // A MIDS tag with TType mids goes to MidsTags, and every other tag goes to
            // MidsTags_Hex. For example, three tags with TTypes mids, none and mids leave two in
            // MidsTags and one in MidsTags_Hex.
            foreach (MidsTag t in mTags)
            {
                if (t.TType == TagType.mids)
                {
                    MidsTags.Add(t);
                }
                else
                {
                    MidsTags_Hex.Add(t);
                }
            }
            // A JTRS tag with TType jtrs goes to JtrsTags, and all others go to JtrsTags_Hex. This
            // is the last family sorted; the constructor does nothing more after this loop.
            foreach (JtrsTag t in jTags)
            {
                if (t.TType == TagType.jtrs)
                {
                    JtrsTags.Add(t);
                }
                else
                {
                    JtrsTags_Hex.Add(t);
                }
            }
        }

    }
}
