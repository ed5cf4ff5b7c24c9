// Stand-in for the bank's online-banking server: branch and ATM locations (rest/locations/*): the seeded list near a place, nearest first.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Bank.Online.Org;
using Contacts = Bank.Online.Contacts;
using Enterprise;
using Enterprise.Geography;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace BankServer
{
    public static class LocationEndpoints
    {
        public const double RadiusMiles = 25;

        public static void Map(WebApplication app, Bank bank)
        {
            var places = Places();
            app.MapPost("/rest/locations/search", async (HttpContext c) =>
            {
                var query = await Server.Read<LocationQuery>(c.Request);
                return Server.Write(Search(bank, places, query));
            });
            app.MapGet("/rest/locations/{id:int}", (int id) => bank.Locations.FirstOrDefault(b => b.Id == id) is Branch b
                ? Server.Write(Server.Set(new LocationResponse { Success = true }, "Location", Contract(b, null)))
                : Server.Write(new Ack { Success = false, Message = "The location was not found." }));
        }

        // Named places the bank can find (bank.json "places"), by name.
        static Dictionary<string, (double Lat, double Lon)> Places()
        {
            using var doc = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "bank.json")));
            return doc.RootElement.TryGetProperty("places", out var list)
                ? list.EnumerateArray().ToDictionary(p => p.GetProperty("name").GetString(), p => (p.GetProperty("latitude").GetDouble(), p.GetProperty("longitude").GetDouble()), StringComparer.OrdinalIgnoreCase)
                : new Dictionary<string, (double, double)>();
        }

        public static bool IsAtmOnly(Branch b) => string.IsNullOrEmpty(b.Phone);

        // The place is a named place, or a zip code, city or street of a seeded location; the locations of the type within the radius come nearest first.
        public static Ack Search(Bank bank, Dictionary<string, (double Lat, double Lon)> places, LocationQuery q)
        {
            string near = q?.Near?.Trim();
            if (string.IsNullOrEmpty(near)) return new Ack { Success = false, Message = "Enter a city, zip code or street." };
            var known = bank.Locations.FirstOrDefault(b => b.Zip == near || string.Equals(b.City, near, StringComparison.OrdinalIgnoreCase) || b.Address.Contains(near, StringComparison.OrdinalIgnoreCase));
            (double Lat, double Lon)? at = places.TryGetValue(near, out var p) ? p : known == null ? null : (known.Latitude, known.Longitude);
            if (at == null) return new Ack { Success = false, Message = "We could not find " + near + "." };
            var found = bank.Locations
                .Where(b => q.Type == null || (q.Type == "atm" ? b.Atm : !IsAtmOnly(b)))
                .Select(b => (Branch: b, Miles: Miles(at.Value.Lat, at.Value.Lon, b.Latitude, b.Longitude)))
                .Where(x => x.Miles <= RadiusMiles).OrderBy(x => x.Miles)
                .Select(x => Contract(x.Branch, x.Miles)).ToList();
            return Server.Set(new LocationSearchResponse { Success = true, Locations = found }, "FormattedAddress", near, "Coordinates", Point(at.Value.Lat, at.Value.Lon));
        }

        public static double Miles(double lat1, double lon1, double lat2, double lon2)
        {
            double r(double d) => d * Math.PI / 180;
            double a = Math.Pow(Math.Sin(r(lat2 - lat1) / 2), 2) + Math.Cos(r(lat1)) * Math.Cos(r(lat2)) * Math.Pow(Math.Sin(r(lon2 - lon1) / 2), 2);
            return 2 * GeographicPoint.EarthRadiusInMiles * Math.Asin(Math.Sqrt(a));
        }

        static GeographicPoint Point(double lat, double lon) => new GeographicPoint { Latitude = (decimal)lat, Longitude = (decimal)lon };

        static Location Contract(Branch b, double? miles)
        {
            var address = Server.Set(new Contacts.DomesticAddress(), "Street", b.Address, "City", b.City, "State", b.State, "PostalCode", b.Zip, "Coordinates", Point(b.Latitude, b.Longitude));
            var phones = new Contacts.PhoneNumberCollection();
            if (!IsAtmOnly(b)) phones.Add(Server.Set(new Contacts.PhoneNumber(), "Number", b.Phone));
            var hours = new LocationHoursCollection { Server.Set(new LocationHours(), "FormattedHours", b.Hours) };
            return Server.Set(new Location(), "Number", b.Id, "Name", b.Name, "Type", Server.Set(new LocationType(), "Name", IsAtmOnly(b) ? "atm" : "branch"), "Address", address, "PhoneNumbers", phones,
                "Lobby", hours, "Distance", miles == null ? null : new GeographicDistance((decimal)Math.Round(miles.Value, 1), GeographicUnit.Miles));
        }

    }

    // The app's search: a place and, optionally, a type ("branch" or "atm").
    [DataRoot("search")]
    public class LocationQuery
    {
        [DataAttribute("near", DataSetType.Common)] public string Near { get; set; }
        [DataAttribute("type", DataSetType.Common)] public string Type { get; set; }
    }
}
