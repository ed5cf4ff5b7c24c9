// A send-money contact (the first commit's own add/edit pages belong to other apps): view it, edit it, or add one, through SendMoneyClient.
using System.Threading.Tasks;
using Core.Consumer.P2P.Recipients;
using Prism.Navigation;
using RalreLia.SendMoney.Models;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;

namespace RalreLia.SendMoney.ViewModels
{
    public class SendMoneyContactViewModel : ViewModelBase
    {
        readonly SendMoneyClient client = new SendMoneyClient();
        string id, firstName, lastName, email, phone, message;
        bool isViewing;

        public SendMoneyContactViewModel(INavigationService navigationService) : base(navigationService)
        {
            Title = "Add contact";
            EditCommand = new AsyncCommand(() => { IsViewing = false; Message = null; return Task.CompletedTask; });
            SaveCommand = new AsyncCommand(SaveAsync, allowsMultipleExecutions: false);
        }

        public string FirstName { get => firstName; set => SetProperty(ref firstName, value); }
        public string LastName { get => lastName; set => SetProperty(ref lastName, value); }
        public string Email { get => email; set => SetProperty(ref email, value); }
        public string Phone { get => phone; set => SetProperty(ref phone, value); }
        public string Message { get => message; set => SetProperty(ref message, value); }
        public bool IsViewing { get => isViewing; set { SetProperty(ref isViewing, value); RaisePropertyChanged(nameof(IsEditing)); RaisePropertyChanged(nameof(Name)); RaisePropertyChanged(nameof(IsMethodPhone)); } }
        public bool IsMethodPhone => !string.IsNullOrEmpty(Phone);
        public bool IsEditing => !isViewing;
        public string Name => (FirstName + " " + LastName).Trim();
        public AsyncCommand EditCommand { get; }
        public AsyncCommand SaveCommand { get; }

        // The overview sends a tapped contact's details (to view, then edit); nothing for a new contact.
        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            if (parameters == null || !parameters.ContainsKey(nameof(SendMoneyContacts.Id))) return;
            id = parameters.GetValue<string>(nameof(SendMoneyContacts.Id));
            FirstName = parameters.GetValue<string>(AddContactParameterKeys.FirstName);
            LastName = parameters.GetValue<string>(AddContactParameterKeys.LastName);
            Email = parameters.GetValue<string>(AddContactParameterKeys.EmailAddress);
            Phone = parameters.GetValue<string>(AddContactParameterKeys.PhoneNumer);
            Title = "Contact";
            IsViewing = parameters.GetValue<bool>(AddContactParameterKeys.ViewRecipentPage);
        }

        async Task SaveAsync()
        {
            var recipient = new Recipient { Id = id, GivenName = FirstName, Surname = LastName, EmailAddress = string.IsNullOrWhiteSpace(Email) ? null : Email };
            if (!string.IsNullOrWhiteSpace(Phone))
            {
                var number = new Bank.Online.Contacts.PhoneNumber();
                typeof(Bank.Online.Contacts.PhoneNumber).GetProperty("Number").SetValue(number, Phone);
                recipient.Phone = number;
            }
            var response = await client.SaveRecipientAsync(recipient);
            Message = response.Message;
            if (!response.Success || response.Data == null) return;
            IRecipient saved = response.Data;
            id = saved.Id; FirstName = saved.GivenName; LastName = saved.Surname; Email = saved.EmailAddress; Phone = saved.Phone?.Number;
            Title = "Contact";
            IsViewing = true;
        }
    }
}
