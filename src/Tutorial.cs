/*
 * Four-page tutorial: pageNum, from 1 to 4, tracks the visible page. "nextButton" slides the
 * current page object to x -20 and "backButton" returns the previous one. Pressing next on page 4
 * fades to "titleMenu".
 */
using UnityEngine;

#pragma warning disable CS0219 // 変数 $var には代入されていますが、変更が読み込まれることはありません  

public class Tutorial : MonoBehaviour {
	// Use this for initialization
	int pageNum;    //仕様目次
	public GameObject tuto1;
	public GameObject tuto2;
	public GameObject tuto3;
	public GameObject tuto4;
	
	bool tutoEnd;
	void Start () {
		pageNum = 1;
		tutoEnd = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)){
			Vector3 mp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Collider2D col = Physics2D.OverlapPoint (mp);
			
			if (col) {
				GameObject target = col.transform.gameObject;
				if(target.name == "nextButton" && !tutoEnd)
				{
					switch (pageNum){
					case 1:
						pageNum += 1;
						// The new y and z come from this Tutorial object's own position, not from
						// tuto1's.
						tuto1.transform.localPosition = new Vector3(-20f,transform.localPosition.y,transform.localPosition.z);
						break;
					case 2:
						pageNum += 1;
						tuto2.transform.localPosition = new Vector3(-20f,transform.localPosition.y,transform.localPosition.z);
						break;
					case 3:
						pageNum += 1;
						tuto3.transform.localPosition = new Vector3(-20f,transform.localPosition.y,transform.localPosition.z);
						break;
					case 4:
						CameraFade.StartAlphaFade(Color.white,false,1.0f,0f,() => {
			Application.LoadLevel("titleMenu");});
						// tutoEnd blocks further next presses, so the fade and load start only
						// once.
						tutoEnd = true;
						break;
					}
				}
				if(target.name == "backButton")
				{
					// Page 1 has no case, so back does nothing there.
					switch (pageNum){

					case 2:
						pageNum -= 1;
						// Restored pages get fixed z values of -2.5, -2 and -1.5 for pages 1 to 3.
						tuto1.transform.localPosition = new Vector3(0,1f,-2.5f);
						break;
					case 3:
						pageNum -= 1;
						tuto2.transform.localPosition = new Vector3(0,1f,-2f);
						break;
					case 4:
						pageNum -= 1;
						tuto3.transform.localPosition = new Vector3(0,1f,-1.5f);
						break;
					}


				}
			}

		}
	}
}
