using UnityEngine;

[System.Serializable]
public class Char2AnimContoller : MonoBehaviour//* log : class of taksi outdoor
{
	
    private Animator anim;
   
    void Awake ()//* log : set component of animator
    {
        anim = GetComponent<Animator> ();
    }
    
    void Update ()//* log : there for debug mode only for test, when release remove it
    {
    	if (Input.GetKeyDown(KeyCode.Q))
	    {
	     		anim.Play("leftmove");
	    }
	    
	    if (Input.GetKeyDown(KeyCode.W))
	    {
	     		anim.Play("rightmove");
	    }
	    
	    if (Input.GetKeyDown(KeyCode.E))
	    {
	     		anim.Play("drive");
	    }
	    
	    if (Input.GetKeyDown(KeyCode.C))
	    {
	     		anim.Play("negjump");
	    }
	    
	    if (Input.GetKeyDown(KeyCode.V))
	    {
	     		anim.Play("pozjump");
	    }
    }


    //animations
    void SetChAnim (int type)//* log :  set the action of animation states
    {
    	AnimatorStateInfo ai = anim.GetCurrentAnimatorStateInfo(0);

        //Play right
        if (type == -1) 
        {
        	if (ai.IsName("drive"))
        	anim.Play("rightmove");
        	transform.parent.SendMessage("SetScRoad",-1);
        }
        //Play left
        else if (type == 1) 
        {
           if (ai.IsName("drive"))
        	anim.Play("leftmove");
        	transform.parent.SendMessage("SetScRoad",1);
        }
        //Play jump
        else if (type == 2)
        {
            int tmp = Random.Range(0,2);
            if (tmp == 0)
            {
            	anim.Play("pozjump");
            }
            else
            	anim.Play("negjump");
        }
    }
}
