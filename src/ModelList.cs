/*
 * Lazily created singleton that builds eight Model descriptions, one per furniture folder, in a
 * randomly rotated order with one random winner, and places them on a ring. On selection it plays
 * the matching animation and sound. Results reach the client GameObject through SendMessage, so
 * client must be set before LoadModels or AnimateModel.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ModelList
{
	public GameObject client;
	private static ModelList _instance;
	private ModelList()
	{
		// Index 0 holds the win sound and index 1 the loss sound, and AnimateModel relies on that
		// order.
		_audioClips = new List<AudioClip> ();
		_audioClips.Add(Resources.Load ("Sounds/wonClip") as AudioClip);
		_audioClips.Add(Resources.Load ("Sounds/lostClip") as AudioClip);
	}

	public static ModelList Instance {
		get {
			if (_instance == null) {
				_instance = new ModelList ();
			}
			return _instance;
		}
		private set {}
	}

	private string [] _directories = new string[8] {
		"Bedsidetable",
		"Cabinet",
		"Chiffonier",
		"Dresser",
		"Gift",
		"Tablecabinet",
		"Tree",
		"Wardrobe"
	};

	private List<AudioClip> _audioClips;

	private int _start_rot = -180;
	private int[] _pos_list = new int[24] {
		0 , 0 , 25, // 1
		18, 0 , 18, // 2
		25, 0 , 0 , // 3
		18, 0 , -18,// 4
		0,  0 , -25,// 5
		-18,0 , -18,// 6
		-25,0 , 0 , // 7
		-18,0 , 18  // 8
	};

	private Model[] _models = new Model[8];


	public void LoadModels() {
		int count = 1;
		int index_start = UnityEngine.Random.Range (0, _models.Length);
		// winner_pos is a folder index, not a slot, so the winner can land in any slot.
		int winner_pos = UnityEngine.Random.Range (0, _models.Length);
		do {
			// Wraps the folder index so each folder is used once; a start of 6 gives the order 6,
			// 7, 0, 1 and so on.
			if(index_start >= _models.Length)
				index_start = 0;

			Model m = new Model();
			m.Key = count;
			m.Name = _directories[index_start];
			m.IsWinner = (index_start == winner_pos);
			m.scale = m.Name.Equals ("Tree") ? 5.0f : 10.0f;
			m.rot_x = 0f;
			// Slot 1 gets -180 degrees, slot 2 gets -135, and so on up to slot 8 at 135.
			m.rot_y = _start_rot + (count-1) * 45;
			m.rot_z = 0f;

			
			int index_pos = (count-1) * 3;
			m.pos_x = _pos_list[index_pos];
			m.pos_y = _pos_list[index_pos+1];
			m.pos_z = _pos_list[index_pos+2];
			_models[count-1] = m;
			
			count++;
			index_start++;
		}while(count < _models.Length + 1);
		
		client.SendMessage ("OnLoadModelComplete", SendMessageOptions.DontRequireReceiver);
	}
	
	public Model[] GetModelList(){	
		return _models;
	}
	
	public void AnimateModel(string name)
	{
		Model selected = null;
		foreach (Model m in _models) {
			if(m.Name.Equals(name))
			{
				m.PlayAnimation();
				selected = m;
				m.Content.collider.enabled = false;
			}
		}
		if(selected.IsWinner){
			NGUITools.PlaySound(_audioClips[0], 1f);
			client.SendMessage ("OnModelSelected",selected, SendMessageOptions.DontRequireReceiver);
		}else{
			NGUITools.PlaySound(_audioClips[1], 1.5f);
		}
	}
	
}
