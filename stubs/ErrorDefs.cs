// Stand-in for the DAQ maker's example helper ErrorDefs.clsErrorDefs: it holds the error
// reporting and handling settings handed to MccDaq.MccService.ErrHandling.

namespace ErrorDefs
{
    public class clsErrorDefs
    {
        public static MccDaq.ErrorReporting ReportError;
        public static MccDaq.ErrorHandling HandleError;
    }
}
