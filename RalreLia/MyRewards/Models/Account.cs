/*
 * Plain account record with an Id and Name; ToString returns only the Id, so any text form of an
 * Account is its Id.
 */
namespace RalreLia.MyRewards.Models
{
    public class Account
    {
        string _id;
        public string Id
        {
            get => _id;
            set => _id = value;
        }

        string _name;
        public string Name
        {
            get => _name;
            set => _name = value;
        }

        public override string ToString() => Id;
    }
}
