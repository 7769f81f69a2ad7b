/*
 * Draws the path in the editor. On each gizmo pass it rebuilds nodes from the transforms below
 * this object, in hierarchy order, joins consecutive nodes with lines and marks each node after
 * the first with a wire sphere of radius 0.3.
 */
using UnityEngine;
using System.Collections.Generic;


public class MyPath : MonoBehaviour {
	
	private Transform[] pathTransforms;
	public Color linceColor = Color.blue;
	
	public List<Transform> nodes = new List<Transform>();
	
	void OnDrawGizmos() {
		Gizmos.color = linceColor;
		
		pathTransforms = GetComponentsInChildren<Transform>();
		nodes.Clear();
		
		foreach(Transform path in pathTransforms){
			if(path != transform){
				nodes.Add(path);
					}
				}
		
		for(int i = 0;i < nodes.Count; i++){
			Vector3 currentNode = nodes[i].position;
			
			if(i > 0){
				Vector3 previousNode = nodes[i-1].position;
				Gizmos.DrawLine(previousNode,currentNode);
				Gizmos.DrawWireSphere(currentNode,0.3f);
					}
				}
		}
}
