/*
 * Constant addresses of the program's HTML help pages: a main help folder, plus one page per topic
 * for business, report, defect, management, printing and XML code help.
 */
namespace ElmeLix.Common
{
    class Helper
    {
        /// <summary>
        /// HTML Help URLs
        /// </summary>
        public const string Main            = @"http://www.help-portal.example/help";
        /// <summary>
        /// Const strings are copied into each calling assembly at compile time, so changing an
        /// address requires rebuilding those callers.
        /// </summary>
        public const string Biz             = @"http://www.help-portal.example/help/Biz.html";
        public const string Rpt             = @"http://www.help-portal.example/help/Rpt.html";
        public const string Defect          = @"http://www.help-portal.example/help/Defect.html";
        public const string RptDetails      = @"http://www.help-portal.example/help/RptDetail.html";
        public const string ManageRptNet    = @"http://www.help-portal.example/help/ManageRptNet.html";
        public const string ManageRptPC     = @"http://www.help-portal.example/help/ManageRptPC.html";
        public const string PrintComm       = @"http://www.help-portal.example/help/PrintComm.html";
        public const string PrintSum        = @"http://www.help-portal.example/help/PrintSum.html";
        public const string PrintSumExcel   = @"http://www.help-portal.example/help/PrintSumExcel.html";
        
        /// <summary>
        /// XMLCode lives in the same help folder as the other pages.
        /// </summary>
        public const string XMLCode = @"http://www.help-portal.example/help/XMLCode.html";
    }
}
