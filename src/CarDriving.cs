/*
 * Drives the object along its local x axis at mf_carSpeed units per second until it is within 5
 * units of the end point. It then turns the object to a fixed local rotation of z -90 and keeps
 * driving.
 */
using UnityEngine;

public class CarDriving : MonoBehaviour {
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
			// Once the flag is set, this branch keeps being chosen even if the distance grows past
			// 5 again.
			mb_moveBack = true;
			if (Vector3.Distance(transform.position, mt_endPoint.position) < _startDist) {
				transform.localRotation = Quaternion.Euler (0f, 0f, -90f);
				transform.Translate (Vector3.right * Time.deltaTime * mf_carSpeed);
			} else {
			
			}
            }

        }


			
	}
