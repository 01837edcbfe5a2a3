/*
 * Loads scenes by build index and switches the menu background between two sprites.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenuController : MonoBehaviour {

    public Sprite[] backgrounds;  
    public Image image;

	public void LoadByIndex (int Sceneindex) {

        SceneManager.LoadScene(Sceneindex);
    }



    public void On_Click_SpriteChange(int btnNum)
    {

        int count = 0;
        // For btnNum 0 or 1 the same sprite is set twice before count reaches 2; any other value,
        // or a null array, leaves the image unchanged.
        while (count < 2 && backgrounds!=null)
        {
            if (btnNum == 0)
            {
                image.GetComponent<Image>().overrideSprite = backgrounds[0];
                 ++count;
            }
            else if (count < 2 && btnNum == 1)
            {
                image.GetComponent<Image>().overrideSprite = backgrounds[1];
                ++count;
            }
            else
            {
                break;
            }

        }
    }
}
