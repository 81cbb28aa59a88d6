using UnityEngine;

[System.Serializable]
public class Char1AnimContoller : MonoBehaviour 
{	
	//* the most Animator controller of this character
	//* contain functions to play the character animation, check if its played and do something on animation action
	//* also contains the reaction of events by keyboard and touch and others objects
	
	public Transform mycll;
	
	private Animator anim;
	private int record = 0;
	private AnimatorStateInfo stateInfo;
	private int mid = 0;//checking character driving direction
	private int direction = 0;
	private int jumped = -1;
	private int frtime = 0;//wait for some time
	private int waiting = -1;//waiting time
	private int hightime=-1;//for some action time 
	
	private bool isRise = false;//check to rise the position of model when its falling
	private bool sended = false;//checking of fall state
	private bool isFall = false;//check the falling state
	
	private int ajump = 0;
	private int dotime =-1;
	private int doup = -1;
	private UnityEngine.GameObject gold;//pref of money
	private UnityEngine.GameObject pickup;//pref of picking fx
	private int gcnt=0;//general timer of game
	private int state = 0;//character state

	private bool touched = false;//test for touch key or keyboard
	private int touchtime = 0;

	/// <summary>
	/// CreateBonus instantiates both prefabs, so they must load from these Resources paths.
	/// </summary>
	void Start () {	
			//* log: load pref of money and picking fx when character loaded
			
			this.gold = (UnityEngine.GameObject)Resources.Load("objects/coinsis");
			this.pickup = (UnityEngine.GameObject)Resources.Load("objects/picup");	      
	}//* log: end
        
	/// <summary>
	/// Awake runs before Start and Update, so anim is set before first use.
	/// </summary>
	void Awake ()
	    {
	        //* log: To take the animator controller
	        anim = GetComponent<Animator> ();//* log: to create the Animator methods end variables
	    }
    
     void Update ()
	    {	
	    	if (anim == null)//* log : break if not animator component
	    		return;
	    	
	    	// Once SetChAnim(7) sets state 7, nothing here resets it, so each frame only fires
	    	// NBigJump and all other handling stops.
	    	if (state == 7)//terms 7 set after colliding the small ram
	    		anim.SetTrigger("NBigJump");
	    	else//for anything else state terms
	    	{
	    	//while waiting time runs create bonus on touch or key press
		    if (waiting > Mathf.Round (Time.realtimeSinceStartup)) {
		   		// Any touch phase keeps touched alive, but a coin is made only on the first frame
		   		// of a touch.
		   		foreach (UnityEngine.Touch touch in UnityEngine.Input.touches) {//touch control
		   			touched = true;
		   			touchtime = 32;
		   			if (touch.phase == UnityEngine.TouchPhase.Began)
		   				CreateBonus();
		   		}
				if (UnityEngine.Input.GetKeyDown(KeyCode.Z))//key press 'z'
				{
						touched = true;
						touchtime = 32;
						CreateBonus();				
				}        
		 	}   
		   
		   // touched stays true for 32 Update calls after the last input, so pbjump and nloop can
		   // still see a press made a few frames earlier.
		   if (touchtime > 0)
		   {
		   	 touchtime--;
		   	 if (touchtime == 0 && touched == true)
		   	 	touched = false;
		   }
		   
		    if (direction == 2 && hightime == Mathf.Round (Time.realtimeSinceStartup)) {//for animation event checking
		     	anim.Play ("cjump 0");
			    direction = -2	;
			    mid = 0;
		    }  
		    
			// doup counts frames after Down: 25 frames later Return fires once and -1 marks it
			// idle.
			if (doup > 0)
			{
				doup--;
			if ( doup == 0)
			{
			anim.SetTrigger("Return");
			doup = -1;
			}
			}
			    //check animation action state
			    stateInfo = anim.GetCurrentAnimatorStateInfo (0);
			    
			    //check to control jump
			    if (ajump == 1 && !stateInfo.IsName("jump"))//state req jump to play - 1
			    	{
			    		ajump = 0;
			    		anim.Play("jump");
			    	}
			    else if (ajump == 2 && !stateInfo.IsName("down"))//state req down to play - 2
			        {
			        	ajump = 0;
			        	anim.SetTrigger("Down");
			        	mycll.SendMessage("SetDown");
			        	// Only start the count when none runs, so repeated downs don't push Return
			        	// further back.
			        	if (doup <= 0)
			        		doup = 25;
			        } //* log: End of control jump
			    
			    //check animation state name for the end action and restart
			    if (stateInfo.IsName ("jumpnor"))//-state name jumpnor
			     {
			    	anim.SetTrigger ("NBigJump");//* log : to play a big jump at end of animation jumpnor
			    	// Window end is whole seconds: at 10.6 s the time rounds to 11, so waiting is
			    	// 15 and the window closes once the rounded time reaches 15, from 14.5 s on.
			    	waiting = (int)(Mathf.Round(Time.realtimeSinceStartup) + 4);//* log : waite for 4 secunds
			    	touched = false;
			    	// The shadow is hidden for the big jump window and turned back on wherever the
			    	// window ends.
			    	transform.Find("sha").renderer.enabled = false;
			    }
			    else if (stateInfo.IsName ("pbjump"))
			      if (waiting > Mathf.Round(Time.realtimeSinceStartup))//* log : waiting for 4 secund in pbjump
			      {
			    	if (touched)//* log : if touch controller pressed in 4 secund - do big jump
			    		anim.SetTrigger("NBigJump");
			    	else if (waiting - 4 > Mathf.Round(Time.realtimeSinceStartup))//time cheking
			    		anim.SetTrigger("NBigJump");
			    	else
			    		anim.SetTrigger("Nrake");  					    			    		
			      }	
			      else //afrer waiting tiem fall down
			      {
			    			anim.SetTrigger("Fall");//play fall	
			    			sended = false;
			    			waiting = -1;
			    			transform.Find("sha").renderer.enabled = true;	    	
			      }
			    else if (stateInfo.IsName("nrake"))//play nloop - cycle rake up and down
			    	anim.SetTrigger("Nloop");
			    else if (stateInfo.IsName("nloop"))//always playing until ite wiating
			      if (waiting > Mathf.Round(Time.realtimeSinceStartup))// on cact waiting time
			    	{
			    		if (touched)//if touch button down - play remove up and miped
			    		{
			    			anim.SetTrigger("Nremove");
			    			isFall = false;
			    		}
			    		else
			    			anim.SetTrigger("Nloop");
			    	}
			      else//after waiting and touch not pressed play remove and start animation fall
			    	{
			    		anim.SetTrigger("Nremove");
			    		isFall = true;
			    		sended = false;
			    		waiting = -1;	//finish waiting time
			    		transform.Find("sha").renderer.enabled = true;//enable shadow renderer
			    	}
			    else if (stateInfo.IsName("nremove"))//if state nreamove
			    	{
			    		if (isFall == true)//is character on word state fall then play fall start - back to miped
			      			anim.SetTrigger ("Fall");//play fall
			      		else//or play to jump with return to miped because not fall state
					    	anim.SetTrigger ("NBigJump");//* log : to play a big jump at end of animation jumnor			    		
			    	} 
					else if ( sended == false && stateInfo.IsName("fall"))//if fall state and not sended signal to start strap- sended for one action once
			    	{
					    				sended = true;
					    				transform.parent.SendMessage("SetStrip",4);//return the state of start strip on backgroung
					    				mycll.SendMessage("RamColl");						
					}    	
				
				//check state when begin of character render
				if (record == -1) {
			    	stateInfo = anim.GetCurrentAnimatorStateInfo (0);
			    	if (stateInfo.IsName("go")) {
			    	   anim.Play ("right");		    	   	
			    	   transform.parent.SendMessage("SetScRoad",-1);
			    	   record = 0;
			    	}
			    } else if (record == 1) {
			    	stateInfo = anim.GetCurrentAnimatorStateInfo (0);
			    	if (stateInfo.IsName("go")) {
			    	   anim.Play ("left");
			    	   transform.parent.SendMessage("SetScRoad",1);
			    	   record = 0;
			    	}
			    }					
				
	    	if (isRise == true)//rise up character when ram collide
			    if (transform.localPosition.y < 8)//local position of model over the strip
			    	{
			    		transform.Translate (Vector3.up * Time.deltaTime * 32);//move up
			    	}
			    else//after that play new animation state jumpnor
			    	{
			    		anim.Play("jumpnor");//* log: set state jumpnor animation
			    		isRise = false;//diable rising up
			    	}//* log: end rising up	
	    	}
			}//* log : End Update class

   //* log : this functions contion sending the type of animation action
    void SetChAnim (int type)
    {
        if (anim == null)//* log : break if not animator component
            return;
            
        stateInfo = anim.GetCurrentAnimatorStateInfo(0);
        int atype = type;//* log : set local variable to main variable
        
        if (atype == 1) //* log : if driv right
        	{
        		if (stateInfo.IsName("go") || stateInfo.IsName("fall") || //* log : check to be shure for all states are in rignt
        		stateInfo.IsName("jump") || stateInfo.IsName("down"))
        		{
        			// Steering never cuts a running jump short.
        			if (!stateInfo.IsName("jump"))
        				anim.Play("right");
        		}
        		else if (!stateInfo.IsName("left") && stateInfo.IsName("right"))
        			return;
        	}
	    else if (atype == -1) //* log : same - driv left
        	{
        		if (stateInfo.IsName("go") || stateInfo.IsName("fall") ||
        		stateInfo.IsName("jump") || stateInfo.IsName("down"))
        		{
        			if (!stateInfo.IsName("jump"))
        				anim.Play("left");
        		}
        		else if (!stateInfo.IsName("left") && stateInfo.IsName("right"))
        			return;       			        			
        }
        else if (atype == 2) //* log : - jump
        {
        	if (stateInfo.IsName("go") || stateInfo.IsName("left") ||
		        	stateInfo.IsName("right") || stateInfo.IsName("down"))
		        {
			        anim.Play("jump");
			        mycll.SendMessage("SetJump");
		        }
		        else if (stateInfo.IsName("jump"))
		        	ajump = 1;
        }
        else if (atype == -2) 
        	{
        		if (stateInfo.IsName("go") || stateInfo.IsName("left") || //* log : - down
		        stateInfo.IsName("right") || stateInfo.IsName("jump"))
		        {
		        	anim.SetTrigger("Down");
			        mycll.SendMessage("SetDown");
			        if (doup <= 0)
			        	doup = 25;
		        }
		        else if (stateInfo.IsName("down"))
		        ajump = 2;
        	}//* log : end jump and down
        else if (atype == 3)
        {
        	if (stateInfo.IsName("go") || stateInfo.IsName("jump") ||
		        stateInfo.IsName("left") || stateInfo.IsName("right") ||
		        stateInfo.IsName("down"))//* log : jump in up to the strip
		        {
		        	anim.Play("jumpnor");
		        	transform.parent.SendMessage("SetStrip",3);//* log : change the strip state to move the big and little ones
		        }
        }
        else if (atype == 9) anim.Play("jumpnor");//* log : play state jumpnor
        else if (atype == 10) anim.Play("fjump");//* log : play state fjump
        else if (atype == 100) Destroy(anim);//* log : destroy the aniamtor controller of character when restart
        else if (atype == 7)//* log : play the state for action colliding the ram small
        {
        		anim.Play("nremove");
		        state = 7;
		        transform.parent.SendMessage("SetStrip",7);//set the changed state strip
        }
    } //* log : end set animation action



	/// <summary>
	/// Makes a coin and a pickup effect as children of the character and adds 2, 3 or 4 to
	/// CharContoller.collect, since the integer Range max is exclusive.
	/// </summary>
	void CreateBonus()
	{
		//* log : create pref object of money and pick fx then the do it
		UnityEngine.Transform coin = (UnityEngine.Transform) UnityEngine.Object.Instantiate(this.gold.transform);
		coin.transform.parent = base.transform;
		// Set after parenting, so the offset is relative to the character.
		coin.transform.localPosition = new UnityEngine.Vector3(0f, 16f,16f);
		coin.transform.localRotation = UnityEngine.Quaternion.identity;
		UnityEngine.Quaternion q;
		q = coin.transform.localRotation;
		// Coin is turned 90 degrees about its local Y axis.
		q.eulerAngles = new Vector3(0f, 90f, 0f);
		coin.transform.localRotation = q;
		CharContoller.collect += UnityEngine.Random.Range(2, 5);
		UnityEngine.Transform fx = (UnityEngine.Transform) UnityEngine.Object.Instantiate(this.pickup.transform);
		fx.transform.parent = base.transform;//* log : set local pos
		fx.transform.localPosition = new Vector3(0f,24f,16f);	
	}
	}
