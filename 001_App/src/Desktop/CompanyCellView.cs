using System;
using Aldalix;
using App;
using EnhancedUI.EnhancedScroller;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Desktop
{
    /// <summary>
    /// A profile's row in the company list: the company's name and logo; a click picks the profile.
    /// </summary>
    public class CompanyCellView : EnhancedScrollerCellView
    {
        public TMP_Text Text_CompanyName;
        public RawImage Image_Icon;
        public Button Button;

        private CompanyCellViewData _data;
        private Action _onClick;

        private void OnEnable()
        {
            Button.onClick.AddListener(OnButtonClicked);
        }

        private void OnDisable()
        {
            Button.onClick.RemoveListener(OnButtonClicked);
        }

        /// <summary>
        /// A logo still downloading shows once it arrives.
        /// </summary>
        public void SetData(CompanyCellViewData data, Action onClick)
        {
            _data = data;
            _onClick = onClick;
            Text_CompanyName.text = data.Company.Name;
            Image_Icon.texture = data.Texture;
            data.OnTextureLoaded = () => Image_Icon.texture = data.Texture;
        }

        public void ClearIcon()
        {
            Image_Icon.texture = null;
        }

        public void WillRecycle()
        {
            if (_data != null) _data.OnTextureLoaded = null;
            _data = null;
        }

        private void OnButtonClicked()
        {
            _onClick();
        }
    }

    /// <summary>
    /// A profile and its company, with the company's logo: the default icon until it is downloaded, or when there
    /// is none.
    /// </summary>
    public class CompanyCellViewData
    {
        public User User { get; }
        public Company Company { get; }
        public Texture2D Texture { get; set; }
        public Action OnTextureLoaded;

        public CompanyCellViewData(User user, Company company, StorageManager storageManager)
        {
            User = user;
            Company = company;
            Texture = storageManager.DefaultIcon;
            LogoIcon icon = company.Icon;
            if (icon == null) return;
            storageManager.StartCoroutine(storageManager.Download(icon.GetFirebaseStoragePath(), icon.GetLocalStoragePath(), icon.FileDisplayName,
                path => storageManager.StartCoroutine(path.LoadTextureFromFileNonReadable(texture =>
                {
                    Texture = texture ?? storageManager.DefaultIcon;
                    OnTextureLoaded?.Invoke();
                })), null, null, false, false));
        }
    }
}
