using System;
using Obvetor.MapaSTv3.Core.Drawing.Styles;

namespace Obvetor.MapaSTv3.Gui.Controls.Drawing.Styles
{
    /// <summary>
    /// Arguments of an event that carries a style.
    /// </summary>
    public class StyleEventArgs : EventArgs
    {
        public StyleEventArgs(StyleWrp style)
        {
            Style = style;
        }

        public StyleWrp Style { get; private set; }
    }
}
