/*
 * Holds no fields or methods beyond a parameterless constructor.
 */
namespace BraroVik
{
    class LogFileReader
    {
        public LogFileReader() { }
    }
}
