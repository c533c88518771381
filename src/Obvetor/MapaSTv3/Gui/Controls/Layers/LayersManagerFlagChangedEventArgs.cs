using System;

namespace Obvetor.MapaSTv3.Gui.Controls.Layers
{
    /// <summary>
    /// Odebrane zdarzenie informujące o zmianie flag sterujących.
    /// </summary>
    public class LayersManagerFlagChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are set only in the constructor; the event args cannot change after
        /// creation.
        /// </summary>
        private LayersManagerControl.LayersManagerFlag flag;
        private bool state;

        public LayersManagerFlagChangedEventArgs(LayersManagerControl.LayersManagerFlag flag, bool state)
        {
            this.flag = flag;
            this.state = state;
        }

        /// <summary>
        /// Flaga.
        /// </summary>
        public LayersManagerControl.LayersManagerFlag Flag
        {
            get { return this.flag; }
        }

        /// <summary>
        /// Stan flagi.
        /// </summary>
        public bool State
        {
            get { return this.state; }
        }
    }
}
