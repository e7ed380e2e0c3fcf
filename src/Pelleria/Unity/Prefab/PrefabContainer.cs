/*
 * Scene component that instantiates a prefab looked up by name, where only the name "GameList"
 * maps to the assigned GameList object and any other name finds null.
 */
using UnityEngine;

namespace Wellelor.Pelleria.Unity.Prefab
{
    public class PrefabContainer : MonoBehaviour
    {
        public GameObject GameList;
		
		public PrefabContainer()
		{
		}
		
		GameObject FindPrefab(string name) {
			if(name == "GameList") return GameList;
			return null;
		}
		
		public void CreatePrefab(string name)
		{
			var found = FindPrefab(name);
			Instantiate(found);
		}
	}
}
