/*
 * Opens a mail draft to SD.MailAddress, spawns the new-game window, opens a store URL, or destroys
 * the window this button sits in.
 */
using UnityEngine;

public class InqScript : MonoBehaviour
{
	
	public void inq_func()
	{
        // Subject and body text pass through Uri.EscapeDataString so spaces, newlines and Japanese
        // characters survive in the mailto URL. When a key is set, the body carries it ahead of a
        // marker line.
        if (SD.ITEM_KEY != string.Empty)
        {
            Application.OpenURL("mailto:" + SD.MailAddress + "?subject=" + System.Uri.EscapeDataString("件名")
                         + "&body=" + System.Uri.EscapeDataString("※問い合わせ番号(必須):" + SD.ITEM_KEY + "\n" + "--この下に本文を記載してください--"));
        }
        else
        {
            Application.OpenURL("mailto:" + SD.MailAddress + "?subject=" + System.Uri.EscapeDataString("件名")
                         + "&body=");
        }

		
	}
    public void SHIN()
    {
        // The copy is centered on the screen and parented under ALLPANEL, which must be active for
        // GameObject.Find to return it.
        GameObject gobuff = Instantiate(SD.NEWGAME_WND, new Vector2(Screen.width / 2, Screen.height / 2), Quaternion.identity, GameObject.Find("ALLPANEL").transform) as GameObject;
        if (gobuff != null)
        {
            gobuff.transform.localScale = new Vector2(1, 1);
            gobuff.name = "NEWGAME_WND";
        }
    }
    public void STORE_GO()
    {
        Application.OpenURL(SD.TAPWORLD_URL);
    }
    public void WNDCLOSE()
    {
        // Destroys the parent rather than this object, so the button must sit directly inside the
        // window it closes.
        Destroy(gameObject.transform.parent.gameObject);
    }
}
