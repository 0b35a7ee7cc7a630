/*
 * Switches between the main menu and the in-game UI. It pauses the game by setting Time.timeScale
 * to zero while the menu shows and resumes at one when the menu closes. Escape toggles this, and
 * the help and credits panels toggle on their own.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour
{
    public GameObject help;
    public GameObject mainMenu;

        public GameObject ui;

        public GameObject credits;

        private void Update() {
            if(Input.GetKeyDown(KeyCode.Escape)){
                TogglePause();
            }
        }

    // Start is called before the first frame update
    void Start()
    {
        ui.SetActive(false);
    }

    public void TogglePause()
    {
        // An open menu means paused, so closing it also hides help.
        if (mainMenu.activeInHierarchy)
        {
            Time.timeScale = 1.0f;
                mainMenu.SetActive(false);
                help.SetActive(false);

                ui.SetActive(true);
        } else {
            Time.timeScale = 0f;
                mainMenu.SetActive(true);
                ui.SetActive(false);
        }
    }

    public void QuitGame() => Application.Quit();

    public void ToggleHelp()
    {
        help.SetActive(!help.activeInHierarchy);
    }

        public void ToggleCredits()
    {
        credits.SetActive(!credits.activeInHierarchy);
    }
}
