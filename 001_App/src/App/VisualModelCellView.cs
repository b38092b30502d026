/*
 * Shows one SpawnedModel as a scroller row with a name label, an icon and a selection toggle in a
 * shared ToggleGroup. SetData binds the row, resets the previous binding and starts two pipelines.
 * The icon is taken from the cached texture or downloaded with a progress bar. The model file is
 * downloaded and handed to PigletManager to become a GameObject. Results are written back into the
 * SpawnedModel, so a reused cell skips finished work. The controller calls Clear when the cell
 * becomes inactive and WillRecycle before reuse, which stops any downloads still running.
 */
using EnhancedUI.EnhancedScroller;
using System;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace App
{
    public class VisualModelCellView : EnhancedScrollerCellView
    {
        [SerializeField] 
        private AspectRatioFitter arf;

        [SerializeField] 
        private TMP_Text productNameLabel;

        [SerializeField] 
        private GameObject loadingLabel;

        [SerializeField] 
        private RawImage productIcon;

        [SerializeField] 
        private Image loadingBarFill;

        [SerializeField] 
        private GameObject loadingBar;

        [SerializeField]
        private Toggle selectToggle;

        [SerializeField] 
        private GameObject selectBg;

        [SerializeField] 
        private GameObject unSelectBg;

        [SerializeField] 
        private GameObject selectCheckBox;

        /// <summary>
        /// The model this cell shows. Icon bytes, texture, model object and selection are cached on
        /// it so they outlive the cell.
        /// </summary>
        private SpawnedModel _data;

        private AppStateMachine _sm;

        private ToggleGroup _toggleGroup;
        
        /// <summary>
        /// Tracked so that a recycled cell can stop a download meant for its previous row.
        /// </summary>
        private Coroutine _downloadProductIconCoroutine;
        
        private Coroutine _downloadProductModelCoroutine;

        private Action<SpawnedModel> _onModelDownloaded;

        private Action<SpawnedModel> _onModelSelected;

        private void Awake()
        {
            _sm = AppStateMachine.Instance;
        }

        private void OnDisable()
        {
        }

        /// <summary>
        /// Clear runs after _data is set but before the new callbacks are stored, because Clear
        /// nulls them. It also removes the toggle listener first, so reuse never registers it
        /// twice.
        /// </summary>
        public void SetData(SpawnedModel data,int dataIndex, Action<SpawnedModel> onModelDownloaded, Action<SpawnedModel> onModelSelected ,ToggleGroup toggleGroup)
        {
            this.dataIndex = dataIndex;

            _data = data;

            _toggleGroup = toggleGroup;

            selectToggle.group = _toggleGroup;
            _data.SelectionToggle = selectToggle;
            
            Clear();

            selectToggle.onValueChanged.AddListener(OnSelectedChanged);

            _onModelDownloaded = onModelDownloaded;
            _onModelSelected = onModelSelected;

            productNameLabel.text = string.IsNullOrEmpty(data.ProductModel.ModelName) ? "Model Name Not Specified" : data.ProductModel.ModelName;

            productIcon.gameObject.SetActive(true);

            // Only the visuals follow the stored selection. The toggle's isOn is not set here.
            MarkSelected(_data.Selected);

            StopDownloadingCoroutine();
            HandleIcon();
            HandleModel();
        }

        private void HandleIcon()
        {
            // There are three cases: no icon uses the default texture, local bytes reuse the
            // cached texture, and anything else starts a download.
            if (_data.ProductModel.Icon == null)
            {
                productIcon.texture = _sm.StorageManager.DefaultIcon;
                loadingBar.SetActive(false);
                return;
            }


            if (_data.ProductModel.Icon.File != null) //local file exists
            {
                // Bytes are present but no texture is cached. File is cleared so the recursive
                // call takes the download branch, which limits the recursion to one level.
                if (!_data.Texture)
                {
                    _data.ProductModel.Icon.File = null;
                    HandleIcon();
                    return;
                }
		
                productIcon.texture = _data.Texture;
                // The aspect ratio is width over height. For example, 512 by 256 gives 2.0.
                arf.aspectRatio = (float)_data.Texture.width / _data.Texture.height;
                loadingBar.SetActive(false);

                return;
            }

            loadingBar.SetActive(true);
            // Progress feeds the fill bar through Downloading, and failure falls back to
            // DownloadFailure.
            _downloadProductIconCoroutine = StartCoroutine(_sm.StorageManager.Download(_data.ProductModel.Icon.GetFirebaseStoragePath(), _data.ProductModel.Icon.GetLocalStoragePath(), _data.ProductModel.Icon.FileDisplayName, DownloadSuccess, DownloadFailure, Downloading, false, false));
        }
        
        /// <summary>
        /// If the model object already exists on the data, there is nothing to load.
        /// </summary>
        private void HandleModel()
        {
            // object is already loaded
            if (_data.ModelObject)
            {
                return;
            }

            loadingLabel.SetActive(true);
            productNameLabel.gameObject.SetActive(false);

            // to prevent deselting spamming
            selectToggle.interactable = false;

            // This download passes no failure or progress callbacks, so only success is handled
            // here.
            _downloadProductModelCoroutine = StartCoroutine(_sm.StorageManager.Download(_data.ProductModel.GetFirebaseStoragePath(), _data.ProductModel.GetLocalStoragePath(), _data.ProductModel.FileDisplayName, DownloadModelSuccess, null, null, false, false));
        }

        private void DownloadSuccess(string filePath)
        {
            GetTexture(filePath);
        }
     
        /// <summary>
        /// Storing the bytes in Icon.File marks the icon as local, so the next SetData for this
        /// model reuses _data.Texture instead of downloading again. A missing file or a read error
        /// stores the default icon's PNG bytes.
        /// </summary>
        private void GetTexture(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    // Read the file and store it in the Icon field
                    _data.ProductModel.Icon.File = File.ReadAllBytes(filePath);
                }
                else
                {
                    _data.ProductModel.Icon.File = _sm.StorageManager.DefaultIcon.EncodeToPNG();
                }
            }
            catch (Exception)
            {
                _data.ProductModel.Icon.File = _sm.StorageManager.DefaultIcon.EncodeToPNG();
            }
            
            // The texture is loaded from the path by a coroutine and arrives in OnTextureGot.
            StartCoroutine(Aldalix.SystemUtility.LoadTextureFromFileNonReadable(filePath, OnTextureGot));
        }

        private void OnTextureGot(Texture2D texture)
        {
            // A Unity object tests false when it is null or destroyed, and either case falls back
            // to the default icon.
            if (!texture)
            {
                texture = _sm.StorageManager.DefaultIcon;
            }
		
            productIcon.texture = texture;
            // Caching the texture on the data lets HandleIcon skip the download when this model is
            // shown again.
            _data.Texture = texture;
            arf.aspectRatio = (float)texture.width / texture.height;
            loadingBar.SetActive(false);
        }

        private void DownloadFailure(string error)
        {
            productIcon.texture = _sm.StorageManager.DefaultIcon;
            loadingBar.SetActive(false);
        }
        
        private void Downloading(string fileName, float progress)
        {
            // Image.fillAmount is clamped to the 0 to 1 range.
            loadingBarFill.fillAmount = progress;
        }

        public void Clear()
        {
            // Shows a white placeholder until the icon for the next binding arrives.
            productIcon.texture = Texture2D.whiteTexture;
            
            _onModelDownloaded = null;
            _onModelSelected = null;
            selectToggle.onValueChanged.RemoveListener(OnSelectedChanged);
        }

        private void DownloadModelSuccess(string filePath)
        {
            try
            {
                //get the gltf file data
                _data.ProductModel.File = File.ReadAllBytes(filePath);
            }
            catch (Exception e)
            {
                // A failed read is reported and logged, but conversion is still attempted from the
                // path.
                _sm.Popup_ErrorMessagePopup.Display(e.ToString(),3);
                Debug.LogError(e.ToString());
            }
            

            _sm.PigletManager.DownloadGltf(filePath, OnModelDownloaded, OnGltfError);
        }

        private void OnModelDownloaded(GameObject modelObject)
        {
            // Restores the toggle and the name label that HandleModel disabled and hid while
            // loading.
            selectToggle.interactable = true;
            loadingLabel.SetActive(false);

            productNameLabel.gameObject.SetActive(true);
            
            _data.ModelObject = modelObject;
            _onModelDownloaded.Invoke(_data);
        }

        private void OnGltfError(Exception e)
        {
            _sm.Popup_ErrorMessagePopup.Display("Could not download the product's model",3);
        }

        /// <summary>
        /// The callback fires only when the toggle turns on. With a ToggleGroup, the previously
        /// selected cell gets an off event and records false.
        /// </summary>
        private void OnSelectedChanged(bool isOn)
        {
            if (isOn)
            {
                _onModelSelected.Invoke(_data);
            }
            
            _data.Selected = isOn;
            MarkSelected(isOn);
        }

        private void MarkSelected(bool isOn)
        {
            productNameLabel.color = isOn ? Color.black : Color.white;
            selectBg.SetActive(isOn);
            selectCheckBox.SetActive(isOn);
            unSelectBg.SetActive(!isOn);
        }

        /// <summary>
        /// Called by the controller before the scroller reuses this view.
        /// </summary>
        public void WillRecycle()
        {
            StopDownloadingCoroutine();
        }
        
        private void StopDownloadingCoroutine()
        {
            loadingBar.SetActive(false);
            
            if (_downloadProductIconCoroutine != null)
            {
                StopCoroutine(_downloadProductIconCoroutine);
                _downloadProductIconCoroutine = null;
            }
            
            if (_downloadProductModelCoroutine != null)
            {
                StopCoroutine(_downloadProductModelCoroutine);
                _downloadProductModelCoroutine = null;
            }
            
            // Also stops the texture-loading coroutine started in GetTexture, which has no tracked
            // handle.
            StopAllCoroutines();
        }
    }
}
