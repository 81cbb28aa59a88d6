/*
 * Moves the object up or down over 20 frames after LetsJump sets a direction, and the step shrinks
 * each frame.
 */
using UnityEngine;

public class CharContollerJump : MonoBehaviour
{
	private int isjump;
	private int ratecount;

	// Update is called once per frame
	void Update () {
		if (isjump == 1)
		{
			if (ratecount > 0)
			{
				if (transform.position.y < 24)
				{
					Vector3 pos = transform.position;
					// The step is 0.1 times the remaining count: 2.0, then 1.9, down to 0.1, for
					// 21 units over a full jump.
					pos.y = transform.position.y + 0.1f * ratecount;
					transform.position = pos;
					ratecount -= 1;
					if (ratecount == 0)
					{
						isjump = 0;
					}
				}
			}
		}
		if (isjump == -1)
		{
			if (ratecount > 0)
			{
				if (transform.position.y > 2)
				{
					Vector3 pos = transform.position;
					pos.y = transform.position.y - 0.1f * ratecount;
					transform.position = pos;
					ratecount -= 1;
					if (ratecount == 0)
					{
						isjump = 0;
						// After a completed fall, y is snapped to 3.
						if (transform.position.y != 3)
						{
							Vector3 rest = transform.position;
							rest.y = 3;
							transform.position = rest;
						}
					}
				}
			}
		}
	}

	void LetsJump (int dir)
	{
		// 1 rises and -1 falls; any other value leaves Update doing nothing.
		isjump = dir;
		ratecount = 20;
	}
}
