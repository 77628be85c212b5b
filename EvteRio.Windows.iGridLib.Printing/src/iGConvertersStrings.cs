//##############################################################################################
//
// namespace EvteRio.Windows.iGridLib.Printing
//
//==============================================================================================
// Description:
//      Internal class declarations
//##############################################################################################

namespace EvteRio.Windows.iGridLib.Printing {
    /// <exclude />
    internal class iGConvertersStrings {
        /// <summary>
        /// iGColorEmptyAsEmptyConverter writes and reads this text, so changing it changes how
        /// Color.Empty appears and which text is parsed back as Color.Empty.
        /// </summary>
        public const string cEmpty = "Empty";

        public iGConvertersStrings() {
        }
    }
}
