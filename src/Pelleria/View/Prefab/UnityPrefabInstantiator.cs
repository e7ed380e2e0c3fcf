/*
 * Creates prefabs by name by looking up the scene object called "PrefabContainer" on every call
 * and passing the name to its PrefabContainer component.
 */
using Wellelor.Pelleria.Unity.Prefab;
using UnityEngine;

namespace Wellelor.Pelleria.View.Prefab
{
	internal class UnityPrefabInstantiator : IPrefabInstantiator
	{
		public UnityPrefabInstantiator()
		{
		}
		
		public void CreatePrefab(string name)
		{
			PrefabContainer container = GameObject.Find("PrefabContainer").GetComponent<PrefabContainer>();
			container.CreatePrefab(name);
		}
	}
}
