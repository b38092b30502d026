using App;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Desktop
{
    /// <summary>
    /// The desktop's side menu (its entries are absent here): shown beside the screens that use it, with the
    /// company's name.
    /// </summary>
    public class SideMenu : MonoBehaviour
    {
        public Canvas Canvas;
        public Toggle Toggle_Teams;
        public TMP_Text Text_CompanyName;

        public void ShowMenu(bool show)
        {
            Canvas.enabled = show;
        }

        public void SelectTeamsButton()
        {
            Toggle_Teams.isOn = true;
        }

        /// <summary>
        /// Loads the signed-in user's company and shows its name.
        /// </summary>
        public void GetCompanyInfo()
        {
            Company company = new Company(DesktopStateMachine.Instance.AuthManager.User.CompanyId);
            StartCoroutine(company.GetWithTask<Company>(loaded => Text_CompanyName.text = loaded?.Name));
        }
    }
}
