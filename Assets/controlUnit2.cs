/*
 * Runs a turn-based penalty shootout. Start sizes the HUD to the screen. Update bounces the power
 * indicator and restyles the kicker and keeper by shot parity. The on-screen button freezes the
 * indicator, turns its height into a lift value and starts the kick. While suteaza holds, Update
 * launches sut every frame to move the ball and dive the keeper. A collision with an object named
 * gol or miss marks the shot's dot, scores it and starts a three-second timer, after which Update
 * calls reset once to end the match or ready the next shot.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class controlUnit2 : MonoBehaviour {

	/// <summary>
	/// Result dots, filled by tag in Start; the current shot's dot is bulina[sutul-diff], so that
	/// index must stay below the array length.
	/// </summary>
	public GameObject[] bulina;
	public Texture shoot;
	/// <summary>
	/// Indicator phase: "urca" moves it up, "coboara" moves it down, and any other value, such as
	/// "stai" set on the kick, freezes it.
	/// </summary>
	public string faza="urca";
	/// <summary>
	/// Lift factor from OnGUI: 0 when the indicator sat at 60% of screen height, growing toward
	/// either end; sut scales the ball's climb by it.
	/// </summary>
	public float pozitia;
	/// <summary>
	/// While true, Update starts a new sut coroutine every frame; sut clears it once the ball
	/// passes the goal-line x.
	/// </summary>
	public bool suteaza;
	/// <summary>
	/// World units the ball moves along x per sut step; it also scales the climb and the
	/// tilt-driven sideways drift.
	/// </summary>
	public float shootPower=0.1f;
	public bool cade;
	/// <summary>
	/// Keeper dive clip names, indexed by Random.Range(0,6), so at least six entries are needed.
	/// </summary>
	public string[] animatii;
	public int animatia;
	/// <summary>
	/// Lets only the first sut coroutine of a shot start the keeper's dive; reset clears it.
	/// </summary>
	public bool odata;
	/// <summary>
	/// "gol" or "miss" once a collision decides the shot, "" while the ball is in flight; sut
	/// branches on it.
	/// </summary>
	public string rezultat;
	/// <summary>
	/// Shows the kick button; sut clears it and reset sets it again.
	/// </summary>
	public bool ready=true;
	public string post="player";
	public Texture keeper1;
	public Texture keeper2;
	/// <summary>
	/// Count of finished shots; its parity picks which side's textures show and who a goal scores
	/// for, and with diff it indexes the dots.
	/// </summary>
	public int sutul;
	public int myPoints;
	public int oppPoints;
	public bool gata;
	public Texture player1;
	public Texture player2;
	public string[] countries;
	public Texture[] suits;
	public Texture[] ksuits;
	/// <summary>
	/// After a shot's collision, timp counts up while this holds; past three seconds Update stops
	/// it and resets the shot.
	/// </summary>
	public bool timer;
	public float timp;
	/// <summary>
	/// Offset subtracted from sutul for the dot index; it rises by the dot count each time a tied
	/// block of ten ends. With 10 dots: at sutul 10, diff becomes 10 and the dot is bulina[0].
	/// </summary>
	public int diff;
	/// <summary>
	/// Keeps the dot clearing at a block boundary from repeating on later frames of the same shot;
	/// reset clears it.
	/// </summary>
	public bool once;
	/// <summary>
	/// Lets the timer call reset only once per shot; each collision sets it again.
	/// </summary>
	public bool unu=true;
	
	public virtual void Update () {
		if(timer){
			timp+=Time.deltaTime;
			if(timp>3){
				timer=false;
				timp=0;
				if(unu){
				reset();
				unu=false;
				}
			}
		}
		// At shot 10, 20 and so on, if the score is level, every dot turns white and diff rises by
		// one per dot, sending the dot index back to the start.
		if(sutul>0 && sutul%10==0){
			if(myPoints==oppPoints && !once){
				for(int i=0;i<bulina.Length;i++){
					bulina[i].GetComponent<GUITexture>().color=Color.white;
					diff++;
					once=true;
				}
			}
		}
		// Restyled every frame: even shots use player1, the suit at PlayerPrefs poz1 and keeper
		// suit 0; odd shots use player2, poz2 and keeper suit 1. suits needs entries at both
		// stored indices.
		if(sutul%2==0){
			GameObject.Find("selectTeam").GetComponent<GUITexture>().texture=player1;
			GameObject.Find("new_player").GetComponent<Renderer>().material.mainTexture=suits[PlayerPrefs.GetInt("poz1")];
			GameObject.Find("new_keeper").GetComponent<Renderer>().material.mainTexture=ksuits[0];
		}else{
			GameObject.Find("selectTeam").GetComponent<GUITexture>().texture=player2;
			GameObject.Find("new_player").GetComponent<Renderer>().material.mainTexture=suits[PlayerPrefs.GetInt("poz2")];
			GameObject.Find("new_keeper").GetComponent<Renderer>().material.mainTexture=ksuits[1];
		}
		// While the keeper plays any of these four clips, it is held at this fixed position.
		if(GameObject.Find("keeper").GetComponent<Animation>().IsPlaying("start_possition") || GameObject.Find("keeper").GetComponent<Animation>().IsPlaying("central_catch") || GameObject.Find("keeper").GetComponent<Animation>().IsPlaying("high_catch") || GameObject.Find("keeper").GetComponent<Animation>().IsPlaying("left_catch")){
			GameObject.Find("keeper").transform.position=new Vector3(-0.2216896f,0.6783366f,0);
		}
		// Starts a new coroutine every frame suteaza is true, so once the first 1.6-second wait
		// ends, the ball takes one step per frame.
		if(suteaza)StartCoroutine(sut());
		// When cade is true, the ball sinks by 0.1 per frame toward its rest height.
		if(cade)cadere();	
		if(faza=="urca"){
			// Raises the indicator by 4% of screen height per frame until it reaches 87%, then
			// reverses; because steps are fixed, it can pass that limit by up to one step.
			if(GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset.y<Screen.height*0.87f){
			float o=GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset.y+Screen.height*0.04f;
			Rect a=GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset;
			a.y=o;
			GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset=a;
			}else{
			faza="coboara";
			}
		}
		else if(faza=="coboara"){
			// Lowers it by the same step until at or below 33% of the height, then turns upward; y
			// starts at 30% after Start or reset.
			if(GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset.y>Screen.height*0.33f){
			float o=GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset.y-Screen.height*0.04f;
			Rect a=GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset;
			a.y=o;
			GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset=a;
			}else{
			faza="urca";
			}
		}	
	}
	
	public virtual void OnGUI(){
		// The button is hidden while the time scale is zero; the transparent background leaves
		// only the shoot texture visible.
		if(Time.timeScale!=0){
			GUI.backgroundColor=new Color(0,0,0,0);
			if(ready){
				if(GUI.Button(new Rect(Screen.width*0.74f,Screen.height*0.65f,Screen.width*0.15f,Screen.height*0.15f), shoot)){
					faza="stai";
					// Maps indicator height to lift: y as a fraction of screen height, minus 0.3,
					// over 0.006, then twice its distance from 50. Example: y at 0.6H gives 50 and
					// pozitia 0; at 0.33H gives 5 and 90; at 0.87H gives 95 and 90.
					pozitia=2*Mathf.Abs(50-(((GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset.y/Screen.height)-0.3f)/0.006f));
					GameObject.Find("player").GetComponent<Animation>().Play("strike");
					GameObject.Find("player").GetComponent<Animation>().wrapMode=WrapMode.Once;
					suteaza=true;
					// Integer Random.Range excludes 6, so the dive index is 0 to 5.
					animatia=Random.Range(0,6);	
				}
			}
		}
	}
	
	/// <summary>
	/// Decides the shot by the name of the object this one hits: gol scores, miss does not. Both
	/// mark the current dot, start the three-second timer and set the ball's y to 0.
	/// </summary>
	public virtual void OnCollisionEnter(Collision col){
		if(col.gameObject.name=="gol"){
			unu=true;
			rezultat="gol";
			print(true);
			GameObject.Find("player").transform.position=new Vector3(6.830568f,0.7276797f,-1.67561f);
			GameObject.Find("player").transform.eulerAngles=new Vector3(0,-90.29639f,0);
			GameObject.Find("player").GetComponent<Animation>().Play("win");
			// Green dot; an even sutul adds to oppPoints, an odd one to myPoints.
			bulina[sutul-diff].GetComponent<GUITexture>().color=Color.green;
			if(sutul%2==0)oppPoints++;
			else myPoints++;
			GameObject.Find("myScore").GetComponent<GUIText>().text=""+myPoints;
			GameObject.Find("oppScore").GetComponent<GUIText>().text=""+oppPoints;
			gata=false;
			timer=true;
			int i=0;
			Vector3 puls=GameObject.Find("ball").transform.position;
			puls.y=i;
			GameObject.Find("ball").transform.position=puls;
		}else if(col.gameObject.name=="miss"){
			unu=true;
			rezultat="miss";
			// Red dot; neither score changes.
			bulina[sutul-diff].GetComponent<GUITexture>().color=Color.red;
			gata=false;
			timer=true;
			int i=0;
			Vector3 puls=GameObject.Find("ball").transform.position;
			puls.y=i;
			GameObject.Find("ball").transform.position=puls;
		}
	}
	
	/// <summary>
	/// Each call waits 1.6 seconds and then applies a single step, so the stream of coroutines
	/// started by Update moves the ball one step per frame.
	/// </summary>
	public virtual IEnumerator sut(){
		ready=false;
		yield return new WaitForSeconds(1.6f);
		// Keeper depth from the chosen dive: animatia 0 gives -1.317406+5.33 ≈ 4.01, while
		// animatia 5 gives -1.317406+0.888 ≈ -0.43.
		float h=-1.317406f+5.33f/(animatia+1);
		Vector3 pozToCh=GameObject.Find("keeper").transform.position;
		pozToCh.z=h;
		GameObject.Find("keeper").transform.position=pozToCh;
		if(!odata){
			GameObject.Find("keeper").GetComponent<Animation>().Play(animatii[animatia]);
			GameObject.Find("keeper").GetComponent<Animation>().wrapMode=WrapMode.Once;			
			// If one of these five clips is playing right after Play, the keeper goes to this
			// fixed spot instead of the depth set above.
			if(GameObject.Find("keeper").GetComponent<Animation>().IsPlaying("start_possition") || GameObject.Find("keeper").GetComponent<Animation>().IsPlaying("central_catch") || GameObject.Find("keeper").GetComponent<Animation>().IsPlaying("low_catch") || GameObject.Find("keeper").GetComponent<Animation>().IsPlaying("long_right_catch") || GameObject.Find("keeper").GetComponent<Animation>().IsPlaying("high_right_catch")){
				GameObject.Find("keeper").transform.position=new Vector3(1.575174f,0.72f,-1.626559f);
			}
			odata=true;
		}
		if(rezultat=="gol" || rezultat==""){
			// Each step lowers x by shootPower, raises y by round(pozitia)/115 times shootPower
			// and shifts z by device tilt times shootPower. Example: pozitia 90 and shootPower 0.1
			// give a climb of about 0.078 per step.
			if(GameObject.Find("ball").transform.position.x>-1.117508f){
			float h1=GameObject.Find("ball").transform.position.x-shootPower;
			Vector3 pozBall=GameObject.Find("ball").transform.position;
			pozBall.x=h1;
			GameObject.Find("ball").transform.position=pozBall;
			float h2=GameObject.Find("ball").transform.position.y+((Mathf.Round(pozitia)/115)*shootPower);
			Vector3 pozBall1=GameObject.Find("ball").transform.position;
			pozBall1.y=h2;
			GameObject.Find("ball").transform.position=pozBall1;
			float h3=GameObject.Find("ball").transform.position.z+Input.acceleration.x*shootPower;
			Vector3 pozBall2=GameObject.Find("ball").transform.position;
			pozBall2.z=h3;
			GameObject.Find("ball").transform.position=pozBall2;
			}else{
				// Past the goal-line x, Update stops launching coroutines; any still waiting just
				// reach this branch again.
				suteaza=false;
			}
		}else if(rezultat=="miss"){
			// After a miss, the ball moves only along x, and the kicker is placed and plays the
			// lose clip on every step.
			if(GameObject.Find("ball").transform.position.x>-1.117508f){
			float h4=GameObject.Find("ball").transform.position.x-shootPower;
			Vector3 pozBall=GameObject.Find("ball").transform.position;
			pozBall.x=h4;
			GameObject.Find("ball").transform.position=pozBall;
			GameObject.Find("player").transform.position=new Vector3(6.830568f,0.7276797f,-1.67561f);
			GameObject.Find("player").transform.eulerAngles=new Vector3(0,0,0);
			GameObject.Find("player").GetComponent<Animation>().Play("lose");
			}else{
				suteaza=false;
			}
		}
	}
		
	public virtual void cadere(){
		// Lowers the ball 0.1 per call while it is above 0.7276797, the height reset places it at,
		// so it can end up to 0.1 below.
		if(GameObject.Find("ball").transform.position.y>0.7276797f){
			float h=GameObject.Find("ball").transform.position.y-0.1f;
			Vector3 pozBall=GameObject.Find("ball").transform.position;
			pozBall.y=h;
			GameObject.Find("ball").transform.position=pozBall;
		}
	}
	
	public virtual void reset(){
		// After the tenth shot of each block (sutul 9, 19, ...), a leader ends the match: the
		// winner and both scores go to PlayerPrefs and the afterGame scene loads. A tie falls
		// through into the next block.
		if(sutul%10==9){
			if(myPoints>oppPoints){
				PlayerPrefs.SetString("winner","player1");
				PlayerPrefs.SetInt("puncte1",myPoints);
				PlayerPrefs.SetInt("puncte2",oppPoints);
				Application.LoadLevel("afterGame");
			}else if(myPoints<oppPoints){
				PlayerPrefs.SetString("winner","player2");
				PlayerPrefs.SetInt("puncte1",myPoints);
				PlayerPrefs.SetInt("puncte2",oppPoints);
				Application.LoadLevel("afterGame");
			}
		}
		once=false;
		timer=false;
		// Advancing sutul flips the side shown by Update's parity check.
		sutul++;
		ready=true;
		rezultat="";
		suteaza=false;
		odata=false;
		GameObject.Find("ball").transform.position=new Vector3(6.203284f,0.7276797f,-1.675046f);
		GameObject.Find("player").GetComponent<Animation>().wrapMode=WrapMode.PingPong;
		GameObject.Find("player").GetComponent<Animation>().Play("second_player_idle");	
		GameObject.Find("keeper").GetComponent<Animation>().wrapMode=WrapMode.Once;
		GameObject.Find("keeper").GetComponent<Animation>().Play("start_possition");	
		// Power bar and indicator get the same layout as in Start, as fractions of the current
		// screen size, so the indicator restarts at 30% height.
		float h=Screen.width*0.04f;
		Rect puls=GameObject.Find("powerBar").GetComponent<GUITexture>().pixelInset;
		puls.width=h;
		GameObject.Find("powerBar").GetComponent<GUITexture>().pixelInset=puls;
		float i=Screen.height*0.65f;
		Rect puls1=GameObject.Find("powerBar").GetComponent<GUITexture>().pixelInset;
		puls1.height=i;
		GameObject.Find("powerBar").GetComponent<GUITexture>().pixelInset=puls1;
		float k=Screen.width*0.92f;
		Rect puls2=GameObject.Find("powerBar").GetComponent<GUITexture>().pixelInset;
		puls2.x=k;
		GameObject.Find("powerBar").GetComponent<GUITexture>().pixelInset=puls2;
		float m=Screen.height*0.3f;
		Rect puls3=GameObject.Find("powerBar").GetComponent<GUITexture>().pixelInset;
		puls3.y=m;
		GameObject.Find("powerBar").GetComponent<GUITexture>().pixelInset=puls3;
		
		float q=Screen.height*0.1f;
		Rect puls6=GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset;
		puls6.width=q;
		GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset=puls6;
		float r=Screen.height*0.05f;
		Rect puls7=GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset;
		puls7.height=r;
		GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset=puls7;
		float n=Screen.width*0.91f;
		Rect puls4=GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset;
		puls4.x=n;
		GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset=puls4;
		float b=Screen.height*0.3f;
		Rect puls5=GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset;
		puls5.y=b;
		GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset=puls5;
		
		GameObject.Find("player").transform.position=new Vector3(8.484666f,0.7276797f,-3.72069f);
		GameObject.Find("player").transform.eulerAngles=new Vector3(0,0.5111585f,0);
		// Restarts the indicator rising for the next kick.
		faza="urca";
	}
	
	/// <summary>
	/// Lays out every HUD element as fractions of Screen.width and Screen.height, writing one
	/// pixelInset or pixelOffset field at a time, then labels each side from countries.
	/// </summary>
	public virtual void Start () {
		GameObject.Find("player").GetComponent<Animation>().wrapMode=WrapMode.PingPong;
		GameObject.Find("player").GetComponent<Animation>().Play("second_player_idle");	
		GameObject.Find("keeper").GetComponent<Animation>().wrapMode=WrapMode.Once;
		GameObject.Find("keeper").GetComponent<Animation>().Play("start_possition");	
		float i=Screen.width*0.04f;
		Rect puls=GameObject.Find("powerBar").GetComponent<GUITexture>().pixelInset;
		puls.width=i;
		GameObject.Find("powerBar").GetComponent<GUITexture>().pixelInset=puls;
		float k=Screen.height*0.65f;
		Rect puls1=GameObject.Find("powerBar").GetComponent<GUITexture>().pixelInset;
		puls1.height=k;
		GameObject.Find("powerBar").GetComponent<GUITexture>().pixelInset=puls1;
		float m=Screen.width*0.92f;
		Rect puls2=GameObject.Find("powerBar").GetComponent<GUITexture>().pixelInset;
		puls2.x=m;
		GameObject.Find("powerBar").GetComponent<GUITexture>().pixelInset=puls2;
		float q=Screen.height*0.3f;
		Rect puls3=GameObject.Find("powerBar").GetComponent<GUITexture>().pixelInset;
		puls3.y=q;
		GameObject.Find("powerBar").GetComponent<GUITexture>().pixelInset=puls3;
		float r=Screen.height*0.1f;
		Rect puls4=GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset;
		puls4.width=r;
		GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset=puls4;
		float n=Screen.height*0.05f;
		Rect puls5=GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset;
		puls5.height=n;
		GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset=puls5;
		float b=Screen.width*0.91f;
		Rect puls6=GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset;
		puls6.x=b;
		GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset=puls6;
		float z=Screen.height*0.3f;
		Rect puls7=GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset;
		puls7.y=z;
		GameObject.Find("indicatorPower").GetComponent<GUITexture>().pixelInset=puls7;
		float c=Screen.width*0.4f;
		Rect puls8=GameObject.Find("tabela").GetComponent<GUITexture>().pixelInset;
		puls8.width=c;
		GameObject.Find("tabela").GetComponent<GUITexture>().pixelInset=puls8;
		float d=Screen.height*0.17f;
		Rect puls9=GameObject.Find("tabela").GetComponent<GUITexture>().pixelInset;
		puls9.height=d;
		GameObject.Find("tabela").GetComponent<GUITexture>().pixelInset=puls9;
		float x=Screen.height*0.785f;
		Rect puls10=GameObject.Find("tabela").GetComponent<GUITexture>().pixelInset;
		puls10.y=x;
		GameObject.Find("tabela").GetComponent<GUITexture>().pixelInset=puls10;
		float f=Screen.width*0.5f;
		Rect puls11=GameObject.Find("tabela").GetComponent<GUITexture>().pixelInset;
		puls11.x=f;
		GameObject.Find("tabela").GetComponent<GUITexture>().pixelInset=puls11;
		
		// me and oppScore share the 92% row, while opponent and myScore share the 85% row; names
		// sit at 52% of width and scores at 58%.
		float g=Screen.height*0.92f;
		Vector2 puls12=GameObject.Find("me").GetComponent<GUIText>().pixelOffset;
		puls12.y=g;
		GameObject.Find("me").GetComponent<GUIText>().pixelOffset=puls12;
		float v=Screen.width*0.52f;
		Vector2 puls13=GameObject.Find("me").GetComponent<GUIText>().pixelOffset;
		puls13.x=v;
		GameObject.Find("me").GetComponent<GUIText>().pixelOffset=puls13;
		GameObject.Find("me").GetComponent<GUIText>().fontSize=(int)(Screen.height*0.045f);
		float s=Screen.height*0.85f;
		Vector2 puls14=GameObject.Find("opponent").GetComponent<GUIText>().pixelOffset;
		puls14.y=s;
		GameObject.Find("opponent").GetComponent<GUIText>().pixelOffset=puls14;
		float y=Screen.width*0.52f;
		Vector2 puls15=GameObject.Find("opponent").GetComponent<GUIText>().pixelOffset;
		puls15.x=y;
		GameObject.Find("opponent").GetComponent<GUIText>().pixelOffset=puls15;
		GameObject.Find("opponent").GetComponent<GUIText>().fontSize=(int)(Screen.height*0.045f);
		// countries needs entries at both the poz1 and poz2 indices.
		GameObject.Find("opponent").GetComponent<GUIText>().text=countries[PlayerPrefs.GetInt("poz2")];
		GameObject.Find("me").GetComponent<GUIText>().text=countries[PlayerPrefs.GetInt("poz1")];
		float e=Screen.height*0.92f;
		Vector2 puls16=GameObject.Find("oppScore").GetComponent<GUIText>().pixelOffset;
		puls16.y=e;
		GameObject.Find("oppScore").GetComponent<GUIText>().pixelOffset=puls16;
		float z1=Screen.width*0.58f;
		Vector2 puls17=GameObject.Find("oppScore").GetComponent<GUIText>().pixelOffset;
		puls17.x=z1;
		GameObject.Find("oppScore").GetComponent<GUIText>().pixelOffset=puls17;
		GameObject.Find("oppScore").GetComponent<GUIText>().fontSize=(int)(Screen.height*0.045f);
		float u=Screen.height*0.85f;
		Vector2 puls18=GameObject.Find("myScore").GetComponent<GUIText>().pixelOffset;
		puls18.y=u;
		GameObject.Find("myScore").GetComponent<GUIText>().pixelOffset=puls18;
		float a=Screen.width*0.58f;
		Vector2 puls19=GameObject.Find("myScore").GetComponent<GUIText>().pixelOffset;
		puls19.x=a;
		GameObject.Find("myScore").GetComponent<GUIText>().pixelOffset=puls19;
		GameObject.Find("myScore").GetComponent<GUIText>().fontSize=(int)(Screen.height*0.045f);
		float o=Screen.width*0.27f;
		Rect puls20=GameObject.Find("selectTeam").GetComponent<GUITexture>().pixelInset;
		puls20.width=o;
		GameObject.Find("selectTeam").GetComponent<GUITexture>().pixelInset=puls20;
		float p=Screen.height*0.15f;
		Rect puls21=GameObject.Find("selectTeam").GetComponent<GUITexture>().pixelInset;
		puls21.height=p;
		GameObject.Find("selectTeam").GetComponent<GUITexture>().pixelInset=puls21;
		float l=Screen.width*0.05f;
		Rect puls22=GameObject.Find("selectTeam").GetComponent<GUITexture>().pixelInset;
		puls22.x=l;
		GameObject.Find("selectTeam").GetComponent<GUITexture>().pixelInset=puls22;
		float j=Screen.height*0.8f;
		Rect puls23=GameObject.Find("selectTeam").GetComponent<GUITexture>().pixelInset;
		puls23.y=j;
		GameObject.Find("selectTeam").GetComponent<GUITexture>().pixelInset=puls23;
		// Dots are split by index parity into two rows: odd indices at 80% height, even indices at
		// 87%.
		bulina=GameObject.FindGameObjectsWithTag("bulina");
		for(int h=1;h<=bulina.Length-1;h+=2){
			float t=Screen.height*0.07f;
			Rect puls24=bulina[h].GetComponent<GUITexture>().pixelInset;
			puls24.width=t;
			bulina[h].GetComponent<GUITexture>().pixelInset=puls24;
			float w=Screen.height*0.07f;
			Rect puls25=bulina[h].GetComponent<GUITexture>().pixelInset;
			puls25.height=w;
			bulina[h].GetComponent<GUITexture>().pixelInset=puls25;
			float k1=Screen.height*0.8f;
			Rect puls26=bulina[h].GetComponent<GUITexture>().pixelInset;
			puls26.y=k1;
			bulina[h].GetComponent<GUITexture>().pixelInset=puls26;
			// Odd dot h sits at (0.57+0.03h) of width, e.g. h 1 at 0.60 and h 3 at 0.66.
			float o1=Screen.width*(0.57f+0.03f*h);
			Rect puls27=bulina[h].GetComponent<GUITexture>().pixelInset;
			puls27.x=o1;
			bulina[h].GetComponent<GUITexture>().pixelInset=puls27;
		}
		for(int l1=0;l1<=bulina.Length-1;l1+=2){
			float j1=Screen.height*0.07f;
			Rect puls28=bulina[l1].GetComponent<GUITexture>().pixelInset;
			puls28.width=j1;
			bulina[l1].GetComponent<GUITexture>().pixelInset=puls28;
			float q1=Screen.height*0.07f;
			Rect puls29=bulina[l1].GetComponent<GUITexture>().pixelInset;
			puls29.height=q1;
			bulina[l1].GetComponent<GUITexture>().pixelInset=puls29;
			float m1=Screen.height*0.87f;
			Rect puls30=bulina[l1].GetComponent<GUITexture>().pixelInset;
			puls30.y=m1;
			bulina[l1].GetComponent<GUITexture>().pixelInset=puls30;
			// Even dot l1 sits at (0.6+0.03*l1) of width, e.g. 0 at 0.60 and 2 at 0.66, so dots 2k
			// and 2k+1 stack in one column.
			float x1=Screen.width*(0.6f+0.03f*l1);
			Rect puls31=bulina[l1].GetComponent<GUITexture>().pixelInset;
			puls31.x=x1;
			bulina[l1].GetComponent<GUITexture>().pixelInset=puls31;
		}
	}
}
