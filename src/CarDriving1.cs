/*
 * Moves the object along its local x axis toward the end point. At 5 units it resets its local
 * rotation to zero and continues along the new local x axis.
 */
using UnityEngine;

public class CarDriving1 : MonoBehaviour {
	public Transform mt_endPoint;
	private Vector3 mv_startPoint;
	private bool mb_moveBack;
	public float mf_carSpeed;
	private float _startDist;




	// Use this for initialization
	void Start ()
	{
		mv_startPoint = transform.position;
		mb_moveBack = false;

	}
	
	// Update is called once per frame
		void Update () 
		{
			// This is recomputed every frame from the stored start position, so the stopping
			// distance follows the end point if it moves.
			_startDist = Vector3.Distance(mv_startPoint,mt_endPoint.position);
			CarDrive();
		}

   		public void CarDrive()
        {
			if(Vector3.Distance(transform.position, mt_endPoint.position)>5f&&(!mb_moveBack))
			{
				transform.Translate(Vector3.right * Time.deltaTime * mf_carSpeed);
	
			}

			else 
			{
			mb_moveBack = true;
			if (Vector3.Distance(transform.position, mt_endPoint.position) < _startDist) 
			{
				transform.localRotation = Quaternion.Euler (0f, 0f, 0f);
				transform.Translate (Vector3.right * Time.deltaTime * mf_carSpeed);
			} 
			else 
			{
			
			}
            }

        }


			
	}
