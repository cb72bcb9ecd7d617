/*
 * Drives a runner character: Update turns key presses into jump, slide and front-jump request
 * flags, each allowed only while grounded and in the walk animation state, and the public button
 * methods set the same flags. FixedUpdate then acts on each flag once: it fires an animator
 * trigger, applies any upward force and clears the flag. It also keeps the run velocity and
 * handles death. The dead flag is set by Catch or by the trigger scripts, and catching pins the
 * player to CatchPoint.
 */
using UnityEngine;

public class playerControl : MonoBehaviour {

	private Transform groundcheck;
	private float circleRadious = 0.2f;
	private bool Grounded;


	public bool startRun;
	public Animator NinAnim;
	public LayerMask groundLayer;
	public bool dead;
	private bool jump;
	private bool fire;
	private bool frontJump;
	private bool slide;
	public float speed;
	public float jumpForce;
	public float FrontjumpForce;


	public Rigidbody2D star;
	public float starSpeed;
	public Transform Hand_position;


	public bool catching;
	public Transform CatchPoint;


	// Grab points
	public int point;
	public GameObject scorObj;


	public GameObject refreshButton;

	void Awake () {

		// Looked up once here; FixedUpdate reads its position every physics step for the ground
		// test.
		groundcheck = transform.Find("GroundCheck");

	}

	// Use this for initialization
	void Start () {

		refreshButton.SetActive(false);

		point =0;
		catching = true;
		startRun = false;
		jump = false;
		fire = false;
		frontJump = false;
		slide = false;
		dead = false;
		NinAnim = GetComponent<Animator>();
	
			// Ends Start with catching false, so StartRunning and FireControl are not blocked at
			// the beginning.
			catching = false;

	}
	
	// Update is called once per frame
	void Update () {

		// The label is refreshed every frame from point, which only GrabPoint increments.
		if (scorObj){
			scorObj.GetComponent<UILabel>().text = point.ToString();
		}

		// Jump control
		if (Input.GetButtonDown ("space") && Grounded) {
			if (NinAnim.GetCurrentAnimatorStateInfo(0).IsName("walk_ninju") && !slide && !frontJump){
					if (!NinAnim.GetCurrentAnimatorStateInfo(0).IsName("slide")) {

						jump = true;

					}
				
			}
		}

		// Slide Control
		if (Input.GetButtonDown ("x") && Grounded) {
			if (NinAnim.GetCurrentAnimatorStateInfo(0).IsName("walk_ninju")) {
				if (!NinAnim.GetCurrentAnimatorStateInfo(0).IsName("front jump")){
					if (!NinAnim.GetCurrentAnimatorStateInfo(0).IsName("jump")) {

						slide = true;

					}
				}
			}
		}

		// Front Jump Control
		if (Input.GetButtonDown ("d") && Grounded) {
			if (NinAnim.GetCurrentAnimatorStateInfo(0).IsName("walk_ninju") && !jump && !slide ){
				if (!NinAnim.GetCurrentAnimatorStateInfo(0).IsName("slide")) {

					frontJump = true;

				}
			}
		}

		// While catching, the position is forced to CatchPoint every frame, overriding any physics
		// movement.
		if (catching) {
			transform.position = CatchPoint.position;
		}

	}


	void FixedUpdate() {

		
		// Update and the button methods read this value, so they see the result of the last
		// physics step.
		Grounded = Physics2D.OverlapCircle (groundcheck.position, circleRadious, groundLayer);


		if (startRun &&  !dead && !catching) {

			StartRunning();

		}

		// Runs on every physics step while dead. The activeSelf check means the button is only
		// activated once.
		if (dead){
			Dead ();
			if (!refreshButton.activeSelf){
				refreshButton.SetActive(true);
			}
		}

		
		// Each flag is cleared after it is used, so one accepted press gives a single impulse.
		if (jump ) { 

			NinAnim.SetTrigger("Jump");
			GetComponent<Rigidbody2D> ().AddForce (new Vector2 (0, jumpForce));

			jump = false;

		}

		if (slide) {

			NinAnim.SetTrigger ("Slide");

			slide = false;

		}

		if (frontJump) {

			NinAnim.SetTrigger ("FrontJump");


			GetComponent<Rigidbody2D> ().AddForce (new Vector2 (0, FrontjumpForce));

			frontJump = false;

		}

	

		if (fire) {

			NinAnim.SetTrigger ("Fire");

			fire = false;

			FireControl();

		}

}

	void StartRunning() {

		NinAnim.SetBool ("StartGame", startRun);

		// Mathf.Sign returns 1 for zero, so a player at rest (vx 0) with speed 5 gets velocity (5,
		// vy). A negative vx is left unchanged.
		if (Mathf.Sign (GetComponent<Rigidbody2D> ().velocity.x) > 0) {
		
				GetComponent<Rigidbody2D> ().velocity = new Vector2(Mathf.Sign(GetComponent<Rigidbody2D> ().velocity.x) * speed, GetComponent<Rigidbody2D> ().velocity.y);
		
			}

		}

	void DeadAnim () {

		if (!catching) {
			NinAnim.SetBool ("StartGame", startRun);
			NinAnim.SetBool ("Dead", true);
		}
		if (catching) {
			NinAnim.SetTrigger ("Hanged");
			NinAnim.SetBool ("Dead", true);
		}
		}


	void FireControl(){

		if (!dead && !catching) {

			Rigidbody2D tempStar =  Instantiate(star, Hand_position.position, Quaternion.identity) as Rigidbody2D;

			tempStar.velocity = new Vector2(starSpeed, 0f);
		}

		}



	void Dead() {

		DeadAnim ();
		startRun = false;

		}

	void Catch () {

		// Setting both flags makes the next FixedUpdate call Dead with the hanged branch of
		// DeadAnim. It also blocks StartRunning and FireControl.
		dead = true;
		catching = true;

		if (startRun){
			startRun = false;
		}

		NinAnim.SetTrigger ("Hanged");

		}


	void GrabPoint () {

		point = point + 1;
	}

public void SuperJump () {

		// Applies a fixed upward force with no Grounded or animation check.
		GetComponent<Rigidbody2D> ().AddForce (new Vector2 (0, 2500f));
	}

	public void reachedButtonShow (){
		if (!refreshButton.activeSelf){
			refreshButton.SetActive(true);
		}
	}

/// <summary>
/// Uses the same checks as the space key in Update.
/// </summary>
public void JumpButton () {
		if (Grounded) {
		if (NinAnim.GetCurrentAnimatorStateInfo(0).IsName("walk_ninju") && !slide && !frontJump){
			if (!NinAnim.GetCurrentAnimatorStateInfo(0).IsName("slide")) {

				jump = true;
				
			}
			
		}
		}
		
	}
public void FrontJumpButton () {
		if (Grounded) {
		if (NinAnim.GetCurrentAnimatorStateInfo(0).IsName("walk_ninju") && !jump && !slide ){
			if (!NinAnim.GetCurrentAnimatorStateInfo(0).IsName("slide")) {
				
				frontJump = true;
				
			}
		}
		}
	}
public void SlideButton () {
		if (Grounded) {
		if (NinAnim.GetCurrentAnimatorStateInfo(0).IsName("walk_ninju")) {
			if (!NinAnim.GetCurrentAnimatorStateInfo(0).IsName("front jump")){
				if (!NinAnim.GetCurrentAnimatorStateInfo(0).IsName("jump")) {
					
					slide = true;
					
				}
			}
		}
		}
	}
/// <summary>
/// This is the only place fire is set; no key in Update requests a throw.
/// </summary>
public void FireButton () {
		
		fire = true;

	}
}
