using UnityEngine;
using System.Collections.Generic;

public class MainLoader : MonoBehaviour {
	public List<GameObject> prefabs;
}
