/*
 * Keeps a boolean state twice, as first given and as currently held.
 */
namespace RalreLia.DebitCards.Models
{
    public class CardTransaction
    {
        bool _InitialState;
        bool _CurrentState;

        public bool InitialState
        {
            set { _InitialState = value; }
        }

        public bool CurrentState
        {
            set { _CurrentState = value; }
        }

        public string StateStatus { get; }

        public void Init(bool state)
        {
            // The inner assignment sets _CurrentState, and its value then goes through the
            // InitialState setter, so Init(true) leaves both true.
            InitialState = (_CurrentState = state);
        }
    }
}
