// Stand-in: the wire of the tile ads and announcements the Core notice contracts lack: the ads with their inline images.
using System.Collections.Generic;
using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Core.Consumer.Announce.Notice
{
    // One ad or announcement the server sends; its image comes inline (base64) with its content type.
    [DataRoot("ad")]
    public class Advertisement
    {
        [DataAttribute("id", DataSetType.All)] public string Id { get; set; }
        [DataAttribute("title", DataSetType.All)] public string Title { get; set; }
        [DataAttribute("message", DataSetType.All)] public string Message { get; set; }
        [DataAttribute("link_text", DataSetType.All)] public string LinkText { get; set; }
        [DataAttribute("uri", DataSetType.All)] public string Uri { get; set; }
        [DataAttribute("graphic_file", DataSetType.All)] public string GraphicFile { get; set; }
        [DataAttribute("content_type", DataSetType.All)] public string ContentType { get; set; }
        [DataAttribute("image", DataSetType.All)] public string Image { get; set; }
        [DataAttribute("dismissible", DataSetType.All)] public bool Dismissible { get; set; }
        [DataAttribute("end", DataSetType.All)] public string EndDateTime { get; set; }
    }

    [DataRoot("response")]
    public class AdvertisementsResponse : Ack
    {
        [DataList("tiles", DataSetType.All, DataSetType.Response)] public List<Advertisement> Tiles { get; set; }
        [DataList("announcements", DataSetType.All, DataSetType.Response)] public List<Advertisement> Announcements { get; set; }
    }
}
