using UnityEngine;

/// <summary>
/// Only holds the Korean and Japanese font references; it has no methods of its own.
/// </summary>
public class FontChange : MonoBehaviour 
{
	private string SelectLaguage;

	//게임오브젝트를 받아와서 스크립트의 폰트를 받아와 실행시킨다.
	public GameObject UsingFont;
	
	public Font Kr;
	public Font Jap;
}
