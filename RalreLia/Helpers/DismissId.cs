/*
 * Holds an identifier and a deletion date as strings, both written through setter-only properties,
 * with three constructors.
 */
namespace RalreLia.Helpers
{
    public class DismissId
    {
        private string _Id;
        private string _DeleteDate;
        public string Id
        {
            set { _Id = value; }
        }
        public string DeleteDate
        {
            set { _DeleteDate = value; }
        }
        public DismissId()
        {
        }
        public DismissId(string _id)
        {
            
        }
        public DismissId(string _id, string _expireDate)
        {
            
        }
    }
}
