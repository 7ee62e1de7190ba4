/*
 * Clicking a paper ball awards 2 points, spawns one heart per point and removes the ball.
 */
using UnityEngine;

public class boladepapel : MonoBehaviour {

	void OnMouseDown(){
		int puntosoferta = 2;
		moduloscomunes.SumaPuntosdeAgrado (puntosoferta);
		VariablesGlobales.PuntosPositivosDiarios += puntosoferta;
		for (int i = 0; i < puntosoferta; i++) {
			GameObject puntitos = (GameObject) Instantiate (Resources.Load ("corazon"));
			// For i 0 the heart sits exactly 1 above; for i 1 it spreads up to 1 sideways and 1 to
			// 2 up.
			puntitos.transform.position = new Vector3 (transform.position.x + Random.Range (-i, i), transform.position.y + Random.Range (1f, 1f + i), transform.position.z);
		}

		moduloscomunes.EliminaBoladePapel (gameObject, name);
	
	}
}
