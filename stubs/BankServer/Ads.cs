// Stand-in for the bank's online-banking server: tile ads and announcements (rest/announce/*), seeded under "ads", dismissals kept per customer.
using System;
using System.Collections.Generic;
using System.Linq;
using Core.Consumer.Announce.Notice;
using Enterprise.ServiceModel;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace BankServer
{
    public class Ad
    {
        public string Id { get; set; }
        public string Kind { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string LinkText { get; set; }
        public string Uri { get; set; }
        public string GraphicFile { get; set; }
        public string ContentType { get; set; }
        public string Image { get; set; }
        public bool Dismissible { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }

    public partial class Bank
    {
        public List<Ad> Ads { get; set; } = new List<Ad>();
    }

    public partial class Customer
    {
        // The ads the customer dismissed, each until its end date.
        public Dictionary<string, DateTime> DismissedAds { get; } = new Dictionary<string, DateTime>();
    }

    public static class AdEndpoints
    {
        public static void Map(WebApplication app, Bank bank)
        {
            app.MapPost("/rest/announce/ads", (HttpContext c) => Server.WithCustomer(bank, c, cu => Server.Write(Current(bank, cu, DateTime.Now))));
            app.MapPost("/rest/announce/dismiss", async (HttpContext c) =>
            {
                var request = await Server.Read<PlatformNoticeDismissRequest>(c.Request);
                return Server.WithCustomer(bank, c, cu => Server.Write(Dismiss(bank, cu, request?.Id, DateTime.Now)));
            });
        }


        // The ads running now that the customer has not dismissed, tiles and announcements apart.
        public static AdvertisementsResponse Current(Bank bank, Customer cu, DateTime now)
        {
            var running = bank.Ads.Where(a => a.Start <= now && now <= a.End && !(cu.DismissedAds.TryGetValue(a.Id, out var until) && now <= until)).ToList();
            return new AdvertisementsResponse
            {
                Success = true,
                Tiles = running.Where(a => a.Kind == "tile").Select(View).ToList(),
                Announcements = running.Where(a => a.Kind == "announcement").Select(View).ToList()
            };
        }

        public static Ack Dismiss(Bank bank, Customer cu, string id, DateTime now)
        {
            var ad = bank.Ads.FirstOrDefault(a => a.Id == id && a.Start <= now && now <= a.End);
            if (ad == null) return new Ack { Success = false, Message = "No such advertisement." };
            if (!ad.Dismissible) return new Ack { Success = false, Message = "This advertisement cannot be dismissed." };
            cu.DismissedAds[ad.Id] = ad.End;
            return new Ack { Success = true };
        }

        static Advertisement View(Ad a) => new Advertisement { Id = a.Id, Title = a.Title, Message = a.Message, LinkText = a.LinkText, Uri = a.Uri, GraphicFile = a.GraphicFile,
            ContentType = a.ContentType, Image = a.Image, Dismissible = a.Dismissible, EndDateTime = a.End.ToString("yyyy-MM-dd") };
    }
}
