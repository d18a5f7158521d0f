/*
 * Holds one public boolean flag and nothing else; the flag is false until something sets it.
 */
namespace ecdb
{
    public class db_path_changed
    {
        public bool changed;
    }
}
