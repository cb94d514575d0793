/*
 * Describes one selectable piece of furniture. Load builds its prefab from a resource path, and
 * Move slides the Content object to its target spot and makes it touchable. PlayAnimation and
 * Destroy then act on Content. The caller sets Content, so it must be in place before Move,
 * PlayAnimation or Destroy run.
 */
using UnityEngine;

public class Model {
	private const string LOSER_PATH = "_NO_chest";
	private const string WINNER_PATH = "_chest";
	public int Key {get;set;}
	public string Name {get;set;}
	public bool IsWinner{get;set;}
	public GameObject Obj{get;set;}
	public GameObject Content{get;set;}
	public float pos_x {get;set;}
	public float pos_y {get;set;}
	public float pos_z {get;set;}
	public float rot_x {get;set;}
	public float rot_y {get;set;}
	public float rot_z {get;set;}
	public float scale{get;set;}
	private MoveTo _move_anim;

	
	public GameObject Load() {
		// For Name "Gift" the winner path is "Models/Gift/Gift_chest" and the loser path is
		// "Models/Gift/Gift_NO_chest".
		string path = string.Format("Models/{0}/{0}{1}", Name, (IsWinner ? WINNER_PATH : LOSER_PATH));
		Obj = Resources.Load(path) as GameObject;

		Obj.transform.localScale = new Vector3(scale,scale,scale);
		Obj.transform.localPosition = new Vector3(0, 0, 25);
		Obj.transform.localRotation = Quaternion.Euler(rot_x, rot_y, rot_z);
		Obj.name = Name;
		Obj.animation.playAutomatically = false;
		return Obj;
	}

	public void Move(Vector3? pos = null){
		if((_move_anim = Content.GetComponent<MoveTo>()) == null)
			_move_anim = Content.AddComponent<MoveTo>();

		// With no argument the model moves to its own pos_x, pos_y and pos_z.
		_move_anim.toPosition = pos.HasValue ? pos.Value : new Vector3(pos_x, pos_y, pos_z);
		_move_anim.time = 3f;
		_move_anim.moveBackAtTime = false;
		_move_anim.move();

		Content.AddComponent<BoxCollider>();
		Content.AddComponent<TouchListener>();
	} 

	public void PlayAnimation(){
		Content.animation.Play ();
	}

	public void Destroy(){
		GameObject.Destroy (Content);
		Obj = null;
	}
}
