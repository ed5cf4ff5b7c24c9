using App.Localization;
using Bank.Online;
using Bank.Online.Accounts;
using Bank.Online.Accounts.Statements;
using Bank.Online.CreditScore;
using Bank.Online.DebitCards;
using Bank.Online.Deposits;
using Bank.Online.Org;
using Bank.Online.Payments;
using Bank.Online.Security;
using Bank.Online.Transfer;
using Bank.Online.WesternUnion;
using Bank.Vendors.CSID.Score;
using Core.Consumer;
using Core.Consumer.Announce.Backgrounds;
using Core.Consumer.Calendar;
using Core.Consumer.Security;
using Core.Consumer.Statements;
using Enterprise;
using System;
using RalreLia.DeviceBackground;
using RalreLia.WesternUnion;
namespace RalreLia.Services
{
    /// <summary>
    /// Holds a DeviceBackgroundClient created in the constructor; backgroundFile and
    /// deviceBackground start null and nothing here assigns them.
    /// </summary>
    public class BackgroundImageChecker
    {
        //DeviceBackgroundClient setup and get
        DeviceBackgroundClient backgroundClient;
        //Storage of successful filename that was previously used so it does not have to be downloaded again
        string backgroundFile;
        //Will Remain null until https call has initiated and successfully populated
        IDeviceBackground deviceBackground;
        //Always set default so something will always render
        public static void SetDefaultBackgroundImage()
        {
#pragma warning disable 0612
            PortalContext.Current.HomeBackgroundImageFile = "bg-home.jpg";
#pragma warning restore 0612

        }
        //Setup the BackgroundImageChecker
        public BackgroundImageChecker()
        {
            //Instantiate the Client Object
            backgroundClient = new DeviceBackgroundClient();
        }
    }
}
