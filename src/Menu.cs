/*
 * Drives a sprite-based main menu. Each button object runs this script and is identified by its
 * renderer's object name, so gui_start, gui_options and gui_credits decide what it does. Hovering
 * swaps the button's sprite and moves a shared selection marker beside it. Clicking either loads
 * scene 1 or opens a window, which hides w and shows Janela, and Escape reverses that.
 */
using UnityEngine;

[System.Serializable]
public class Menu : MonoBehaviour
{
	//a Sprite for display.
    public Sprite SpriteSelected;
    public Sprite SpriteFade;

	public int indice;
	
	public GameObject Selecao;
	
	public GameObject w;
	public GameObject Janela;

    // Use this for initialization
    public virtual void  Start ( )
	{
		indice = 0;
	}
    
    // Update is called once per frame
    public virtual void  Update ( )
	{
		if (Janela.activeInHierarchy == true && Input.GetKeyDown (KeyCode.Escape))
			FecharJanela();
	}
	
	/// <summary>
	/// Index 0 hides the marker, and 1 to 3 show it at a fixed local y for each button. Any other
	/// index leaves y at 0. For example, MoveCursor(2) puts the marker at -61.9401.
	/// </summary>
	public virtual void  MoveCursor ( int indice )
	{
		float y = 0.0f;
		if (indice == 0)
			Selecao.SetActive(false);
		else
			Selecao.SetActive(true);
		if (indice == 1)
		{
			y = -60.98503f;
		}
		else
		{
			//gui_options
			if (indice == 2)
			{
				y = -61.9401f;
			}
			else
			{
				//gui_credits
				if (indice == 3)
				{
					y = -62.97201f;
				}
			}
		}
		// Only y changes; x and z keep the marker's current local position.
		Vector3 selecaoPos = Selecao.transform.localPosition;
		selecaoPos.y = y;
		Selecao.transform.localPosition = selecaoPos;
	}
	
	public virtual void  OnMouseOver ( )
	{
		//gui_start
		if (this.renderer.name == "gui_start")
		{
			GetComponent<SpriteRenderer>().sprite = SpriteSelected;
			MoveCursor(1);
		}
		//gui_options
		if (this.renderer.name == "gui_options")
		{
			GetComponent<SpriteRenderer>().sprite = SpriteSelected;
			MoveCursor(2);
		}
		//gui_credits
		if (this.renderer.name == "gui_credits")
		{
			GetComponent<SpriteRenderer>().sprite = SpriteSelected;
			MoveCursor(3);
		}
	}
	
	public virtual void  OnMouseExit ( )
	{
		//gui_start
		if (this.renderer.name == "gui_start")
		{
			GetComponent<SpriteRenderer>().sprite = SpriteFade;
			MoveCursor(0);
		}
		//gui_options
		if (this.renderer.name == "gui_options")
		{
			GetComponent<SpriteRenderer>().sprite = SpriteFade;
			MoveCursor(0);
		}
		//gui_credits
		if (this.renderer.name == "gui_credits")
		{
			GetComponent<SpriteRenderer>().sprite = SpriteFade;
			MoveCursor(0);
		}
	}
	
	public virtual void  OnMouseDown ( )
	{
		//gui_start
		if (this.renderer.name == "gui_start")
		{
			Application.LoadLevel(1);
		}
		else
		{
			//gui_credits
			if (this.renderer.name == "gui_credits")
			{
				AbrirJanela();
			}
		}
	}

	public virtual void AbrirJanela()
	{
		w.SetActive(false);
		Janela.SetActive(true);
	}

	public virtual void FecharJanela()
	{
		w.SetActive(true);
		Janela.SetActive(false);
	}
}
