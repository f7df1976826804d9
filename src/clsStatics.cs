/*
 * Shared statics: control-character separators, a save folder name and a data context. frmExport
 * uses two of the separators in PSET files and the context for All Data exports.
 */
namespace PSE

{
    class clsStatics
    {
        public clsStatics()
        {
        }

        #region "PDFNode Datas"

        public static char _Seprator='\u0001';
        public static char _PSeprator = '\u0002';
        public static char _FileColSeprate = '\u0003';
        public static char _FileRowSeprate = '\u0004';
        public static string _SavePath = "BookSave";
        public static dbPSEDataContext _PSEDataContext;

        #endregion
    }

}
