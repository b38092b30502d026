using System.Text;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine.UI;

namespace App
{
    /// <summary>
    /// Shows a downloaded document under its title: its number of pages.
    /// </summary>
    public class PdfViewerPopup : Popup
    {
        public TMP_Text Text_Pages;
        public Button Button_Close;

        private void Awake()
        {
            Button_Close.onClick.AddListener(Close);
        }

        public void Display(byte[] file, string title)
        {
            int pages = Regex.Matches(Encoding.Latin1.GetString(file), @"/Type\s*/Page\b").Count;
            Text_Pages.text = $"{pages} pages";
            Show(title);
        }
    }
}
