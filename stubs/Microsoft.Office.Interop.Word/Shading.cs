// Stands in for Word's interop assembly (Word is a host program that can't run here).
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The background of a cell. A row's shading passes the colour on to each cell the row holds at the time.
    /// </summary>
    public class Shading
    {
        private readonly Func<IEnumerable<Shading>> _partShadings;
        private WdColor _backgroundPatternColor;

        internal Shading()
            : this(() => new Shading[0])
        {
        }

        internal Shading(Func<IEnumerable<Shading>> partShadings)
        {
            _partShadings = partShadings;
        }

        public WdColor BackgroundPatternColor
        {
            get
            {
                return _backgroundPatternColor;
            }
            set
            {
                _backgroundPatternColor = value;
                foreach (var shading in _partShadings())
                {
                    shading.BackgroundPatternColor = value;
                }
            }
        }
    }
}
