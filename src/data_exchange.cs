/*
 * Carries one record's text fields, with quantity stored as a string, plus a save flag; it has no
 * methods or checks.
 */
namespace ecdb
{
    public class data_exchange
    {
        public string id;
        public string value;
        public string type;
        public string qty;
        public string ccase;
        public string comment;
        public string soldering;
        public string storage;
        public bool save;
    }
}
