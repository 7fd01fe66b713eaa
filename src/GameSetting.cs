/*
 * Builds the play scene. It instantiates one prefab from each of five arrays at this object's
 * position, choosing by the map index saved as "selectedMap". The same index is used for every
 * array, so all five arrays must list their maps in the same order and each must be longer than
 * the stored index.
 */
using UnityEngine;

public class GameSetting : MonoBehaviour {
	public GameObject[] GeneratorPrefabs;
	public GameObject[] BasePrefabs;
	public GameObject[] BackPrefabs;
	public GameObject[] SetPrefabs;
	public GameObject[] ItemGenerationPrefabs;

	void Awake () {
		int ranMapGenerator = PlayerPrefs.GetInt ("selectedMap");
		int ranMapBase = PlayerPrefs.GetInt ("selectedMap");
		int ranMapBack = PlayerPrefs.GetInt ("selectedMap");
		int ranMapSetting = PlayerPrefs.GetInt ("selectedMap");
		int playerChar = PlayerPrefs.GetInt ("selectedPlayer");

		Instantiate(GeneratorPrefabs[ranMapGenerator], transform.position, Quaternion.identity);
		Instantiate(BasePrefabs[ranMapBase], transform.position, Quaternion.identity);
		Instantiate(BackPrefabs[ranMapBack], transform.position, Quaternion.identity);
		Instantiate(SetPrefabs[ranMapSetting], transform.position, Quaternion.identity);
		Instantiate (ItemGenerationPrefabs [ranMapSetting], transform.position, Quaternion.identity);
	}
}
