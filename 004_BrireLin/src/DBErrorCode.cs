/*
 * Integer result codes shared by the database classes; zero means success, and every other member
 * names one kind of failure.
 */
namespace BrireLin
{
    public enum DBErrorCode
    {
        NORMAL_TERMINATION = 0,
        REGOPEN_ERROR = 50593793,
        CODEPAGE_ERROR = 50593796,
        OPEN_ERROR = 50593797,
        BINREAD_ERROR = 50593798,
        BUFFOVER_ERROR = 50593800,
        CONDITION_ERROR = 50593801,
        CNCTSTATUS_ERROR = 50593802,
        DBSTATS_ERROR = 50593803,
        SQLEXEC_ERROR = 50593804
    }
}
