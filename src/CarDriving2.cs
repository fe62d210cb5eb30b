/*
 * Drives the object along its local x axis until it is within 5 units of the end point. It then
 * fixes the local rotation at -90, 0, 90 degrees and keeps driving along the rotated x axis.
 */
using UnityEngine;

public class CarDriving2 : MonoBehaviour {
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
			// For example, if the object starts 20 units away, the second phase moves it only
			// while the distance stays under 20, then stops.
			if (Vector3.Distance(transform.position, mt_endPoint.position) < _startDist) 
			{
				transform.localRotation = Quaternion.Euler (-90f, 0f, 90f);
				transform.Translate (Vector3.right * Time.deltaTime * mf_carSpeed);
			} 
			else 
			{
			
			}
            }

        }


			
	}
