/*
 * Event data for a stage click: the old and new stage names are fixed at construction, and
 * AllowChange is the one value a handler can write.
 */
using System;

namespace BelneLia.Enterprise.CommonDialogs
{
    public class StageClickedEventArgs : EventArgs
    {
        // default value is true
        private bool allowChange = true;
        public bool AllowChange
        {
            get
            {
                return allowChange;
            }
            set
            {
                allowChange = value;
            }
        }

        public string OldStage { get; protected set; }
        
		public string NewStage { get; protected set; }

        public StageClickedEventArgs(string oldStage, string newStage)
        {
            OldStage = oldStage;
            NewStage = newStage;
        }
    }
}
