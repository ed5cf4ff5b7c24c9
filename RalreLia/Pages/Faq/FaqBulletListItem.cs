/*
 * Describes one bullet in an FAQ list: its text, a URL text and a URL. Each is written through a
 * set-only property into a private field.
 */
using RalreLia.Model;

namespace RalreLia.Pages.Faq
{
    public class FaqBulletListItem 
    {
        private string _bulletItem;
        private string _bulletItemURLText;
        private string _bulletItemURL;

        /// <summary>
        /// All three values start null and are stored exactly as assigned.
        /// </summary>
        public string BulletItem
        {
            set
            {
                _bulletItem = value;
            }
        }

        public string BulletItemURLText
        {
            set
            {
                _bulletItemURLText = value;
            }
        }

        public string BulletItemURL
        {
            set
            {
                _bulletItemURL = value;
            }
        }
    }
}
