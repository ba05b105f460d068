/*
 * Runs one first-person sniper level: it holds the shared static state (score, health, pause,
 * scope and timer flags), draws the whole immediate-mode HUD on every OnGUI pass, and turns fire
 * input into a raycast from the screen centre whose collider tag picks the hit reaction. OnGUI is
 * the hub: it draws the header, then hands off to DrawGamePlayGUI, DrawPauseDialog or OnDeath
 * depending on isPause and currentHealth, and checks a per-scene score target that shows a
 * mission-complete panel two seconds later. DrawGamePlayGUI calls BulletFire, which spends a
 * 30-round burst, triggers ReloadWeapon and calls OnColliderHit; the Hit methods add score and
 * schedule removal of the struck object. Screen size is read once in the constructor, and each
 * scene load sets score to that scene's starting value.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
[RequireComponent(typeof(CharacterController))]
public class SniperShooterController : MonoBehaviour
{
	public GameObject currentLevel;

	public GameObject nextLevel;

	public GameObject lastLevel;

	/// <summary>
	/// The five mission flags become true only through the functionmissionbool methods, which OnGUI
	/// queues by Invoke two seconds after a scene's score target is met. Once a flag is set, OnGUI
	/// draws the matching success panel on every pass.
	/// </summary>
	public bool missionbool;

	public bool missionbool1;

	public bool missionbool2;

	public bool missionbool3;

	public bool missionbool4;

	/// <summary>
	/// Set true when the pause button is pressed and false by Resume.
	/// </summary>
	public bool sliderbool;

	/// <summary>
	/// Gates the scope overlay in DrawGamePlayGUI. Start sets it true; reaching a score target or
	/// dying clears it.
	/// </summary>
	public bool snipperboolean;

	public Texture scoretexture;

	public Texture bestscoretexture;

	public GameObject prefebFireEffect;

	public Texture blood;

	public Texture bloodBack;

	/// <summary>
	/// Set true by every OnColliderHit call, including shots that hit nothing; nothing in this
	/// class clears it.
	/// </summary>
	[NonSerialized]
	public static bool isPlayeAttack;

	public GameObject prefebTerrain;

	public GameObject gunFireFlamePos;

	public GameObject gunFireFlame;

	public GameObject GunMachine;

	private GameObject fireEffect;

	private GameObject enemyRegdoll;

	public GameObject heliAudio;

	public GameObject explosion;

	public GameObject waterEffect;

	public GameObject woodEffect;

	public GameObject metalEffect;

	public GameObject concreteEffect;

	public GameObject drumExplosionEffect;

	public GameObject HighdrumExplosionEffect;

	public GameObject drumFireEffect;

	public GameObject smoke;

	public GameObject enemyHeliSmoke;

	public GameObject enemyModel;

	public Texture texBG;

	private Vector2 touchDeltaPosition;

	/// <summary>
	/// Rounds left in the current burst. It starts at 30, drops by one per shot and is refilled to
	/// 30 by ReloadWeapon.
	/// </summary>
	private int playerGunBurst;

	/// <summary>
	/// Whole-second Time.time before which BulletFire will not shoot and the scope button is
	/// ignored.
	/// </summary>
	private int timeReload;

	/// <summary>
	/// Whole-second Time.time after which the empty-gun sound may play again.
	/// </summary>
	private int DFireTime;

	/// <summary>
	/// BulletFire needs this to be at least 0 to shoot and above 0 to start a reload.
	/// </summary>
	private int countReload;

	/// <summary>
	/// Starting health, and also the divisor that scales the health bar.
	/// </summary>
	private int INITIAL_HEALTH;

	public int[] enemyPower;

	/// <summary>
	/// Result of the latest raycast, shared by OnColliderHit, the Hit methods and DrumFire.
	/// DrumFire runs by Invoke half a second later, so it reads whatever hit holds at that moment.
	/// </summary>
	public RaycastHit hit;

	public Transform drum2;

	public GameObject AudioSource1;

	public GameObject AudioSource2;

	public AnimationClip DieAnim;

	public AnimationClip DieAnimSquat;

	public AnimationClip DieAnimRG;

	public AudioClip waterSound;

	public AudioClip buttonClick;

	public bool isAnimPlaying1;

	public bool isAnimPlaying2;

	public bool isAnimPlayingRG;

	public bool enemyHit;

	[NonSerialized]
	public static bool isSnipper;

	[NonSerialized]
	public static bool isPause;

	private bool isReloadSec = false;

	private bool istexFire = true;

	private bool isAdsPause = true;

	[NonSerialized]
	public static float Sliderval = 0.2f;

	[NonSerialized]
	public static float MAX_HEALTH = 1000f;

	[NonSerialized]
	public static bool stoptimer = true;

	[NonSerialized]
	public static bool playerDead;

	public AudioClip ReloadSound;

	public AudioClip FireSound;

	public AudioClip playerBurstSound;

	public AudioClip metalSound;

	public AudioClip woodSound;

	public AudioClip concreteSound;

	public AudioClip shellSound;

	public AudioClip heliHitSound;

	public AudioClip playerGotHit;

	public AudioClip circleBackSound;

	public AudioClip ctAffirmSound;

	public AudioClip allQuietSound;

	public AudioClip anyoneSeeAnythingSound;

	public AudioClip nothingHappeningOverHereSound;

	public AudioClip ctEnemysSound;

	public AudioClip theresTooManyOfThemSound;

	public AudioClip ctInposSound;

	public AudioClip hit1EnemyDownSound;

	public AudioClip hit2GoodShotCommanderSound;

	public AudioClip hit3WellDoneSound;

	public AudioClip hit4TheActionsHereSound;

	public AudioClip hit5TheyWontGetAwaySound;

	public AudioClip powerThirtydownOhManSound;

	public AudioClip powerDownFityFireassisSound;

	public AudioClip powerDownSeventySound;

	public AudioClip powerDownNintyblowSound;

	public GameObject CameraSwitchingLevelOne;

	public GameObject CameraSwitchingLevelTwo;

	public GameObject CameraSwitchingLevelThree;

	public GameObject currentLevelControls;

	public GameObject nextLevelControls;

	public GameObject lastLevelControls;

	public GameObject currentLevelHeli;

	public GameObject nextLevelHeli;

	public GameObject lastLevelHeli;

	/// <summary>
	/// Counts down from 2 and wraps back to 2, giving a two-second cycle. The scope marker is red
	/// while the value is above 1 and green at 1 or below.
	/// </summary>
	public float timeleft = 2f;

	public GameObject radarobject1;

	/// <summary>
	/// Screen width and height are captured once; every GUI rect is a fraction of these two values.
	/// </summary>
	private float SW;

	private float SH;

	public GUISkin guiSkin;

	public Texture texsnipperPointer;

	public Texture scopered;

	public Texture scopegreen;

	public Texture texPause;

	public Texture texFire;

	public Texture texSnipper;

	private Texture targetPointer;

	private Texture clockgreen;

	private Texture clockblue;

	public Texture clockBG;

	public Texture HealthTexture;

	public Texture clockFG1;

	public Texture clockFG;

	private Texture gameovertexture;

	public Texture texResume;

	public Texture texMission;

	public Texture texRestart;

	public Texture successfultexture;

	public Texture texMenu;

	public Texture textt_pause;

	private float clockFGMaxWidth;

	[NonSerialized]
	public static float currentHealth;

	/// <summary>
	/// Health bar geometry in pixels, derived from screen height in Start.
	/// </summary>
	private int btnHealthX;

	private int btnHealthY;

	private int btnHealthWidth;

	private int btnHealthHeight;

	public int WEAPON_GUN = 1;

	public int SelWeapon;

	/// <summary>
	/// Hit area for the fire button, in input coordinates where y grows upward, unlike GUI rects,
	/// which grow downward.
	/// </summary>
	private Rect rectFire;

	[NonSerialized]
	public static int score;

	[NonSerialized]
	public static int bestScore;

	public int heliEnemyHealth;

	public GameObject Player_Gun;

	public CharacterController character;

	private float cameraShakeFactor;

	public Renderer muzzleFlash;

	/// <summary>
	/// Frame number of the last shot. Starting at -10 means no real frame matches it before the
	/// first shot.
	/// </summary>
	private int m_LastFrameShot;

	public Transform cameraPos;

	public Texture headertexture;

	private bool isDeathAds;

	public AudioClip explosionSound;

	[NonSerialized]
	public static float tim;

	private bool scorebool;

	/// <summary>
	/// One-shot flags that are cleared the first time the death or pause screen is shown.
	/// </summary>
	private bool Deat_Ad;

	private bool Pause_Ad;

	private bool isHealthFirstSoundPlay;

	private bool isHealthSecondSoundPlay;

	private bool isHealthThirdSoundPlay;

	private bool isHealthForthSoundPlay;

	/// <summary>
	/// On touch devices, lets the larger fire-button texture be drawn on the first pass only.
	/// </summary>
	private bool isFireButtonTexture;

	public Rigidbody GOPos;

	/// <summary>
	/// Sets the defaults before Start runs; the screen size read here is the one used for all later
	/// layout.
	/// </summary>
	public SniperShooterController()
	{
		playerGunBurst = 30;
		countReload = 90;
		INITIAL_HEALTH = 1000;
		istexFire = true;
		isAdsPause = true;
		timeleft = 2f;
		SW = Screen.width;
		SH = Screen.height;
		WEAPON_GUN = 1;
		SelWeapon = WEAPON_GUN;
		cameraShakeFactor = 0.2f;
		m_LastFrameShot = -10;
		Deat_Ad = true;
		Pause_Ad = true;
	}

	/// <summary>
	/// Resets per-level state, sizes the HUD from screen height and applies the stored sound
	/// setting.
	/// </summary>
	public virtual void Start()
	{
		isSnipper = false;
		AudioSource1.SetActive(true);
		AudioSource2.SetActive(false);
		radarobject1.SetActive(false);
		snipperboolean = true;
		// The radar stays off until EnableRadar runs 0.005 s later.
		Invoke("EnableRadar", 0.005f);
		// Only scene 1 zeroes the score. Later scenes keep the static score carried over from the
		// previous level, which is why the restart paths set 8, 18, 30 and 45.
		if (Application.loadedLevel == 1)
		{
			score = 0;
		}
		muzzleFlash.enabled = false;
		// With SH = 720 the rect starts 72 px above the bottom and is about 156 px tall. That
		// covers roughly 492–648 px from the top, close to where the fire texture is drawn at
		// 504–660 px.
		rectFire = new Rect(SW - SH * 0.237f, SH - SH * 0.9f, SH * 0.216f, SH * 0.216f);
		loadResources();
		isAdsPause = true;
		clockFGMaxWidth = clockFG.width;
		currentHealth = INITIAL_HEALTH;
		// With SH = 720 these come to a 239×30 bar placed at 14,14.
		btnHealthWidth = (int)(SH * 0.332f);
		btnHealthHeight = (int)(SH * 0.043f);
		btnHealthX = (int)(SH * 0.02f);
		btnHealthY = (int)(SH * 0.02f);
		// Font sizes follow the screen so the text keeps the same share of the display.
		guiSkin.customStyles[0].fontSize = (int)(SH * 0.032f);
		guiSkin.customStyles[1].fontSize = (int)(SH * 0.052f);
		guiSkin.customStyles[2].fontSize = (int)(SW * 0.02f);
		isPause = false;
		MAX_HEALTH = INITIAL_HEALTH;
		// Any stored value except "False", including a missing key, counts as sound on and is
		// written back as "True". So from here on the key reads either "True" or "False".
		if (!(PlayerPrefs.GetString("SoundOn") == "False"))
		{
			PlayerPrefs.SetString("SoundOn", "True");
			AudioListener.volume = 3f;
		}
		else
		{
			AudioListener.volume = 0f;
		}
		heliAudio.SetActive(PlayerPrefs.GetString("SoundOn") == "True");
	}

	/// <summary>
	/// Loads the HUD textures from Resources by name, replacing any inspector assignment for those
	/// fields. A missing asset leaves the field null. clockFG and clockFG1 load the same asset.
	/// </summary>
	public virtual void loadResources()
	{
		headertexture = (Texture)Resources.Load("header_bg", typeof(Texture));
		HealthTexture = (Texture)Resources.Load("redcross", typeof(Texture));
		scoretexture = (Texture)Resources.Load("score", typeof(Texture));
		bestscoretexture = (Texture)Resources.Load("best", typeof(Texture));
		gameovertexture = (Texture)Resources.Load("bg_gameover", typeof(Texture));
		clockgreen = (Texture)Resources.Load("green", typeof(Texture));
		clockblue = (Texture)Resources.Load("blue", typeof(Texture));
		texFire = (Texture)Resources.Load("shoot", typeof(Texture));
		targetPointer = (Texture)Resources.Load("texTargetPointer", typeof(Texture));
		clockBG = (Texture)Resources.Load("lifebar_lower", typeof(Texture));
		clockFG1 = (Texture)Resources.Load("lifebar_upper", typeof(Texture));
		clockFG = (Texture)Resources.Load("lifebar_upper", typeof(Texture));
		texResume = (Texture)Resources.Load("texResume", typeof(Texture));
		texMission = (Texture)Resources.Load("texMission", typeof(Texture));
		texRestart = (Texture)Resources.Load("texRestart", typeof(Texture));
		texMenu = (Texture)Resources.Load("texMenu", typeof(Texture));
		texBG = (Texture)Resources.Load("texBG", typeof(Texture));
		successfultexture = (Texture)Resources.Load("bg_successful", typeof(Texture));
		textt_pause = (Texture)Resources.Load("layout_pause", typeof(Texture));
	}

	/// <summary>
	/// Shows the muzzle flash only while the current frame count equals the frame recorded by
	/// BulletFire.
	/// </summary>
	public virtual void LateUpdate()
	{
		if (m_LastFrameShot == Time.frameCount)
		{
			muzzleFlash.enabled = true;
		}
		else
		{
			muzzleFlash.enabled = false;
		}
	}

	/// <summary>
	/// Runs the two-second scope-colour cycle and the unpaused play timer.
	/// </summary>
	public virtual void Update()
	{
		if (!(timeleft > 0f))
		{
			timeleft = 2f;
		}
		else
		{
			timeleft -= Time.deltaTime;
		}
		if (stoptimer && !isPause)
		{
			tim += Time.deltaTime;
		}
	}

	public virtual void EnableRadar()
	{
		radarobject1.SetActive(true);
	}

	/// <summary>
	/// Called from OnGUI on every pass while health is 0 or below, so the object toggles repeat on
	/// each pass and the buttons are immediate-mode.
	/// </summary>
	public virtual void OnDeath()
	{
		AudioSource1.SetActive(false);
		AudioSource2.SetActive(true);
		snipperboolean = false;
		radarobject1.SetActive(false);
		heliAudio.SetActive(true);
		Player_Gun.SetActive(false);
		GUI.DrawTexture(new Rect(SW * 0f, SH * 0f, SW, SH), gameovertexture);
		guiSkin.customStyles[0].fontSize = Screen.width / 10;
		if (GUI.Button(new Rect(SW * 0.34f, SH * 0.59f, SW * 0.2f, SH * 0.1f), string.Empty, guiSkin.customStyles[14]))
		{
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				audio.PlayOneShot(buttonClick, 2f);
			}
			Application.LoadLevel(0);
		}
		// Restart reloads the current scene with the score that scene starts at. That is the
		// previous scene's target (0, 8, 18, 30, 45), so scene 5 needs 20 more points to reach 65.
		// Unlike the menu button, this one plays the click without checking SoundOn.
		if (GUI.Button(new Rect(SW * 0.43f, SH * 0.35f, SW * 0.2f, SH * 0.1f), string.Empty, guiSkin.customStyles[15]))
		{
			audio.PlayOneShot(buttonClick, 2f);
			if (Application.loadedLevel == 1)
			{
				score = 0;
				Application.LoadLevel(1);
			}
			else if (Application.loadedLevel == 2)
			{
				score = 8;
				Application.LoadLevel(2);
			}
			else if (Application.loadedLevel == 3)
			{
				score = 18;
				Application.LoadLevel(3);
			}
			else if (Application.loadedLevel == 4)
			{
				score = 30;
				Application.LoadLevel(4);
			}
			else if (Application.loadedLevel == 5)
			{
				score = 45;
				Application.LoadLevel(5);
			}
		}
		if (Deat_Ad)
		{
			Deat_Ad = false;
		}
	}

	public virtual void delayIt()
	{
	}

	/// <summary>
	/// Runs every GUI event. The order matters: header and scores, then the crosshair, then
	/// gameplay or pause, then the death check, then the score targets. Later draws cover earlier
	/// ones.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.DrawTexture(new Rect(0f, 0f, SW, SH * 0.13f), headertexture);
		GUI.skin = guiSkin;
		GUI.DrawTexture(new Rect(SW * 0.58f, SH * 0.01f, SH * 0.35f, SH * 0.1f), scoretexture);
		GUI.DrawTexture(new Rect(SW * 0.75f, SH * 0.01f, SH * 0.35f, SH * 0.1f), bestscoretexture);
		// Appending the integer to an empty string turns it into label text.
		GUI.Label(new Rect(SW * 0.68f, SH * 0.03f, SH * 0.01f, SH * 0.05f), RuntimeServices.op_Addition(string.Empty, score), guiSkin.customStyles[13]);
		GUI.Label(new Rect(SW * 0.85f, SH * 0.03f, SH * 0.1f, SH * 0.08f), RuntimeServices.op_Addition(string.Empty, PlayerPrefs.GetInt("bestScore")), guiSkin.customStyles[13]);
		if (!(currentHealth <= 0f) && !isSnipper)
		{
			// The crosshair is drawn at half the texture's size, offset so its centre sits near
			// the screen centre.
			GUI.DrawTexture(new Rect(SW / 2 - targetPointer.width / 3.7f, SH / 2 - targetPointer.height / 3.4f, targetPointer.width / 2, targetPointer.height / 2), targetPointer);
		}
		if (!isPause && !(currentHealth <= 0f))
		{
			DrawGamePlayGUI();
		}
		if (isPause && !(currentHealth <= 0f))
		{
			heliAudio.SetActive(false);
			DrawPauseDialog();
		}
		if (!(currentHealth > 0f))
		{
			// The best score is saved only when the current score beats the stored one. For
			// example, a score of 12 against a stored 10 writes 12 and saves at once.
			if (score > PlayerPrefs.GetInt("bestScore"))
			{
				bestScore = score;
				PlayerPrefs.SetInt("bestScore", bestScore);
				PlayerPrefs.Save();
			}
			playerDead = true;
			OnDeath();
		}
		// The target test is equality: a scene-1 score of exactly 8 triggers it, and 9 does not.
		// While the score sits at the target, Invoke is issued again on every pass, and each call
		// just sets the same flag.
		if (score == 8 && Application.loadedLevel == 1)
		{
			radarobject1.SetActive(false);
			snipperboolean = false;
			Invoke("functionmissionbool", 2);
			if (missionbool)
			{
				firstsucessfullmission();
			}
		}
		if (score == 18 && Application.loadedLevel == 2)
		{
			radarobject1.SetActive(false);
			snipperboolean = false;
			Invoke("functionmissionbool1", 2);
			if (missionbool1)
			{
				secondsucessfullmission();
			}
		}
		if (score == 30 && Application.loadedLevel == 3)
		{
			radarobject1.SetActive(false);
			snipperboolean = false;
			Invoke("functionmissionbool2", 2);
			if (missionbool2)
			{
				thirdsucessfullmission();
			}
		}
		if (score == 45 && Application.loadedLevel == 4)
		{
			snipperboolean = false;
			Invoke("functionmissionbool3", 2);
			if (missionbool3)
			{
				fourthsucessfullmission();
			}
		}
		if (score == 65 && Application.loadedLevel == 5)
		{
			snipperboolean = false;
			Invoke("functionmissionbool4", 2);
			if (missionbool4)
			{
				fifthsucessfullmission();
			}
		}
	}

	/// <summary>
	/// Shows the scene-1 success panel on every pass once missionbool is set, and records
	/// level1cleared each time. Menu loads scene 0, Replay zeroes the score and reloads scene 1,
	/// and Next loads scene 2 carrying the score forward into that scene's target of 18.
	/// </summary>
	public virtual void firstsucessfullmission()
	{
		GUI.DrawTexture(new Rect(SW * 0f, SH * 0f, SW, SH), successfultexture);
		PlayerPrefs.SetString("level1cleared", "True");
		PlayerPrefs.Save();
		if (GUI.Button(new Rect(SW * 0.33f, SH * 0.55f, SW * 0.2f, SH * 0.1f), string.Empty, guiSkin.customStyles[14]))
		{
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				audio.PlayOneShot(buttonClick, 2f);
			}
			Application.LoadLevel(0);
		}
		if (GUI.Button(new Rect(SW * 0.4f, SH * 0.4f, SW * 0.2f, SH * 0.1f), string.Empty, guiSkin.customStyles[15]))
		{
			audio.PlayOneShot(buttonClick, 2f);
			score = 0;
			Application.LoadLevel(1);
		}
		if (GUI.Button(new Rect(SW * 0.47f, SH * 0.25f, SW * 0.2f, SH * 0.1f), string.Empty, guiSkin.customStyles[20]))
		{
			audio.PlayOneShot(buttonClick, 2f);
			Application.LoadLevel(2);
		}
	}

	/// <summary>
	/// Same layout for scene 2: records level2cleared, and Next loads scene 3.
	/// </summary>
	public virtual void secondsucessfullmission()
	{
		GUI.DrawTexture(new Rect(SW * 0f, SH * 0f, SW, SH), successfultexture);
		PlayerPrefs.SetString("level2cleared", "True");
		PlayerPrefs.Save();
		if (GUI.Button(new Rect(SW * 0.33f, SH * 0.55f, SW * 0.2f, SH * 0.1f), string.Empty, guiSkin.customStyles[14]))
		{
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				audio.PlayOneShot(buttonClick, 2f);
			}
			Application.LoadLevel(0);
		}
		if (GUI.Button(new Rect(SW * 0.4f, SH * 0.4f, SW * 0.2f, SH * 0.1f), string.Empty, guiSkin.customStyles[15]))
		{
			audio.PlayOneShot(buttonClick, 2f);
			score = 0;
			Application.LoadLevel(2);
		}
		if (GUI.Button(new Rect(SW * 0.47f, SH * 0.25f, SW * 0.2f, SH * 0.1f), string.Empty, guiSkin.customStyles[20]))
		{
			audio.PlayOneShot(buttonClick, 2f);
			Application.LoadLevel(3);
		}
	}

	/// <summary>
	/// Same layout for scene 3: records level3cleared, and Next loads scene 4.
	/// </summary>
	public virtual void thirdsucessfullmission()
	{
		GUI.DrawTexture(new Rect(SW * 0f, SH * 0f, SW, SH), successfultexture);
		PlayerPrefs.SetString("level3cleared", "True");
		PlayerPrefs.Save();
		if (GUI.Button(new Rect(SW * 0.33f, SH * 0.55f, SW * 0.2f, SH * 0.1f), string.Empty, guiSkin.customStyles[14]))
		{
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				audio.PlayOneShot(buttonClick, 2f);
			}
			Application.LoadLevel(0);
		}
		if (GUI.Button(new Rect(SW * 0.4f, SH * 0.4f, SW * 0.2f, SH * 0.1f), string.Empty, guiSkin.customStyles[15]))
		{
			audio.PlayOneShot(buttonClick, 2f);
			score = 0;
			Application.LoadLevel(3);
		}
		if (GUI.Button(new Rect(SW * 0.47f, SH * 0.25f, SW * 0.2f, SH * 0.1f), string.Empty, guiSkin.customStyles[20]))
		{
			audio.PlayOneShot(buttonClick, 2f);
			Application.LoadLevel(4);
		}
	}

	/// <summary>
	/// Same layout for scene 4: records level4cleared, and Next loads scene 5.
	/// </summary>
	public virtual void fourthsucessfullmission()
	{
		GUI.DrawTexture(new Rect(SW * 0f, SH * 0f, SW, SH), successfultexture);
		PlayerPrefs.SetString("level4cleared", "True");
		PlayerPrefs.Save();
		if (GUI.Button(new Rect(SW * 0.33f, SH * 0.55f, SW * 0.2f, SH * 0.1f), string.Empty, guiSkin.customStyles[14]))
		{
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				audio.PlayOneShot(buttonClick, 2f);
			}
			Application.LoadLevel(0);
		}
		if (GUI.Button(new Rect(SW * 0.4f, SH * 0.4f, SW * 0.2f, SH * 0.1f), string.Empty, guiSkin.customStyles[15]))
		{
			audio.PlayOneShot(buttonClick, 2f);
			score = 0;
			Application.LoadLevel(4);
		}
		if (GUI.Button(new Rect(SW * 0.47f, SH * 0.25f, SW * 0.2f, SH * 0.1f), string.Empty, guiSkin.customStyles[20]))
		{
			audio.PlayOneShot(buttonClick, 2f);
			Application.LoadLevel(5);
		}
	}

	/// <summary>
	/// Final-scene panel: records level5cleared and offers only Menu and Replay.
	/// </summary>
	public virtual void fifthsucessfullmission()
	{
		GUI.DrawTexture(new Rect(SW * 0f, SH * 0f, SW, SH), successfultexture);
		PlayerPrefs.SetString("level5cleared", "True");
		PlayerPrefs.Save();
		if (GUI.Button(new Rect(SW * 0.33f, SH * 0.55f, SW * 0.2f, SH * 0.1f), string.Empty, guiSkin.customStyles[14]))
		{
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				audio.PlayOneShot(buttonClick, 2f);
			}
			Application.LoadLevel(0);
		}
		if (GUI.Button(new Rect(SW * 0.4f, SH * 0.4f, SW * 0.2f, SH * 0.1f), string.Empty, guiSkin.customStyles[15]))
		{
			audio.PlayOneShot(buttonClick, 2f);
			score = 0;
			Application.LoadLevel(5);
		}
	}

	/// <summary>
	/// Reached only through Invoke by method name, so renaming any of these five methods breaks the
	/// link without a compile error.
	/// </summary>
	public virtual void functionmissionbool()
	{
		missionbool = true;
	}

	public virtual void functionmissionbool1()
	{
		missionbool1 = true;
	}

	public virtual void functionmissionbool2()
	{
		missionbool2 = true;
	}

	public virtual void functionmissionbool3()
	{
		missionbool3 = true;
	}

	public virtual void functionmissionbool4()
	{
		missionbool4 = true;
	}

	/// <summary>
	/// Drawn on every pass while paused: the full-screen pause layout, the slider and three
	/// buttons.
	/// </summary>
	public virtual void DrawPauseDialog()
	{
		radarobject1.SetActive(false);
		// The slider styles reuse the health bar's size so they scale with the screen.
		guiSkin.horizontalSlider.fixedWidth = btnHealthWidth;
		guiSkin.horizontalSlider.fixedHeight = btnHealthHeight;
		guiSkin.horizontalSliderThumb.fixedWidth = btnHealthWidth * 0.1f;
		guiSkin.horizontalSliderThumb.fixedHeight = btnHealthHeight;
		// Keeps the fire-button slot drawn under the pause layout; its click result is ignored.
		GUI.Button(new Rect(SW - SH * 0.237f, SH * 0.7f, SH * 0.216f, SH * 0.216f), string.Empty, guiSkin.customStyles[26]);
		GUI.DrawTexture(new Rect(SW * 0f, SH * 0f, SW, SH), textt_pause);
		// The top value is 10 and the bottom is 0, so dragging the thumb up increases Sliderval.
		Sliderval = GUI.VerticalSlider(new Rect(Screen.width * 0.15f, Screen.height * 0.7f, 100f, 150f), Sliderval, 10f, 0f);
		guiSkin.customStyles[0].fontSize = Screen.width / 10;
		// Menu, Resume and Restart stand one under another, so each takes its own clicks.
		if (GUI.Button(new Rect(SW * 0.4411f, SH * 0.2628f, SW * 0.255f, SH * 0.13f), string.Empty, guiSkin.customStyles[14]))
		{
			// Pausing zeroed the volume, so leaving for the menu restores it first.
			AudioListener.volume = 3f;
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				audio.PlayOneShot(buttonClick, 2f);
			}
			// StartCoroutine runs Load up to its first yield straight away, so the activity
			// indicator starts before LoadLevel is called.
			StartCoroutine(Load());
			Application.LoadLevel(0);
		}
		if (GUI.Button(new Rect(SW * 0.4411f, SH * 0.4128f, SW * 0.255f, SH * 0.13f), string.Empty, guiSkin.customStyles[16]))
		{
			radarobject1.SetActive(true);
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				heliAudio.SetActive(true);
				// Resuming puts the volume back to 3, which pausing had set to 0. With sound stored
				// off it stays 0.
				AudioListener.volume = 3f;
			}
			audio.PlayOneShot(buttonClick, 2f);
			// Clearing isPause makes the next OnGUI pass draw gameplay again instead of this
			// dialog.
			isPause = false;
			isAdsPause = true;
			sliderbool = false;
		}
		if (!GUI.Button(new Rect(SW * 0.4411f, SH * 0.5628f, SW * 0.255f, SH * 0.13f), string.Empty, guiSkin.customStyles[15]))
		{
			return;
		}
		// Restart uses the same per-scene starting scores as the death screen's restart.
		AudioListener.volume = 3f;
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 2f);
		}
		StartCoroutine(Load());
		if (Application.loadedLevel == 1)
		{
			score = 0;
			Application.LoadLevel(1);
		}
		else if (Application.loadedLevel == 2)
		{
			score = 8;
			Application.LoadLevel(2);
		}
		else if (Application.loadedLevel == 3)
		{
			score = 18;
			Application.LoadLevel(3);
		}
		else if (Application.loadedLevel == 4)
		{
			score = 30;
			Application.LoadLevel(4);
		}
		else if (Application.loadedLevel == 5)
		{
			score = 45;
			Application.LoadLevel(5);
		}
	}

	/// <summary>
	/// Draws the health bar and scope toggle, applies the scope view, reads fire input and handles
	/// the pause button. After the scope toggle, it returns early if paused or dead.
	/// </summary>
	public virtual void DrawGamePlayGUI()
	{
		GUI.DrawTexture(new Rect(SH * 0.16f, SH * 0.01f, SH * 0.074f, SH * 0.085f), HealthTexture);
		float barWidth;
		// If MAX_HEALTH has been changed from 1000 elsewhere, it overrides currentHealth on every
		// pass.
		if (MAX_HEALTH != INITIAL_HEALTH)
		{
			currentHealth = MAX_HEALTH;
			// The bar scales health over a 1000 range. The drawn width is barWidth·1.2, so full
			// health fills about 1.2/1.23 ≈ 97.6% of the background. With SH = 720,
			// btnHealthWidth is 239, and 500 health draws about 116 px.
			barWidth = currentHealth / INITIAL_HEALTH * (btnHealthWidth / 1.23f);
		}
		else
		{
			barWidth = currentHealth / INITIAL_HEALTH * (btnHealthWidth / 1.23f);
		}
		// The background always spans the full bar width, and the foreground is drawn over it at
		// the scaled health width.
		GUI.DrawTexture(new Rect(SH * 0.23f, SH * 0.01f, btnHealthWidth, SH * 0.085f), clockBG);
		GUI.DrawTexture(new Rect(SH * 0.23f, SH * 0.01f, barWidth * 1.2f, SH * 0.085f), clockFG1);
		// The button is evaluated first, so a click during the four-second reload is used up and
		// the scope does not toggle.
		if (GUI.Button(new Rect(SW * 0.9f, SH * 0.5f, SH * 0.128f, SH * 0.128f), string.Empty, guiSkin.customStyles[29]) && !(timeReload >= Time.time))
		{
			isSnipper = !isSnipper;
		}
		if (isPause || !(currentHealth > 0f))
		{
			return;
		}
		if (isSnipper)
		{
			camera.fieldOfView = 5f;
			// With timeleft at 1.5 the red marker shows; at 0.4 the green one does. Both need
			// snipperboolean, so the scope overlay disappears once a target is met or the player
			// dies.
			if (!(timeleft <= 1f) && snipperboolean)
			{
				GUI.DrawTexture(new Rect(0f, SH * 0f, SW, SH), texsnipperPointer, ScaleMode.ScaleAndCrop);
				GUI.DrawTexture(new Rect(SW * 0.03f, SH * 0.46f, SW * 0.09f, SH * 0.03f), scopered);
			}
			if (!(timeleft > 1f) && snipperboolean)
			{
				GUI.DrawTexture(new Rect(0f, SH * 0f, SW, SH), texsnipperPointer, ScaleMode.ScaleAndCrop);
				GUI.DrawTexture(new Rect(SW * 0.03f, SH * 0.46f, SW * 0.09f, SH * 0.03f), scopegreen);
			}
			GUI.DrawTexture(new Rect(SW * 0.9f, SH * 0.5f, SH * 0.128f, SH * 0.128f), texSnipper);
		}
		else
		{
			camera.fieldOfView = 35f;
		}
		// The Windows editor uses the mouse; every other platform reads touches. Both are tested
		// against rectFire in bottom-up input coordinates.
		if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			// Holding the button calls BulletFire on every GUI event, and OnGUI can run more than
			// once per frame. BulletFire's own checks decide whether each call actually shoots.
			if (rectFire.Contains(Input.mousePosition) && Input.GetMouseButton(0))
			{
				GUI.DrawTexture(new Rect(SW - SH * 0.2370f - 5, SH * 0.7f - 5, SH * 0.2360f, SH * 0.2360f), texFire);
				BulletFire();
			}
			else
			{
				GUI.DrawTexture(new Rect(SW - SH * 0.237f, SH * 0.7f, SH * 0.216f, SH * 0.216f), texFire);
			}
		}
		else
		{
			// Each touch inside rectFire makes its own BulletFire call, so two fingers in the area
			// give two calls in one pass.
			for (int i = 0; i < Input.touchCount; i++)
			{
				if (rectFire.Contains(Input.GetTouch(i).position) && Input.touchCount > 0)
				{
					BulletFire();
				}
			}
			if (!isFireButtonTexture)
			{
				isFireButtonTexture = true;
				GUI.DrawTexture(new Rect(SW - SH * 0.2370f - 5, SH * 0.7f - 5, SH * 0.2360f, SH * 0.2360f), texFire);
			}
			GUI.DrawTexture(new Rect(SW - SH * 0.237f, SH * 0.7f, SH * 0.216f, SH * 0.216f), texFire);
		}
		// When the pause button is pressed, the volume goes to 0 and isPause is set, so the next
		// pass draws the pause dialog.
		if (!GUI.Button(new Rect(SW * 0.01f, SH * 0.01f, SH * 0.1235f, SH * 0.085f), string.Empty, guiSkin.customStyles[27]))
		{
			return;
		}
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			radarobject1.SetActive(false);
		}
		audio.PlayOneShot(buttonClick, 2f);
		isPause = true;
		scorebool = true;
		sliderbool = true;
		AudioListener.volume = 0f;
		if (Pause_Ad)
		{
			Pause_Ad = false;
		}
	}

	/// <summary>
	/// A shot needs the reload lock to have passed, countReload at 0 or more, at least one round
	/// left, and no animation playing on the gun. A shot records its frame for the muzzle flash,
	/// plays sounds and the Fire animation, spends a round, and then raycasts.
	/// </summary>
	public virtual void BulletFire()
	{
		if (timeReload < Time.time && countReload >= 0 && playerGunBurst > 0 && !GunMachine.animation.isPlaying)
		{
			m_LastFrameShot = Time.frameCount;
			AudioSource.PlayClipAtPoint(FireSound, base.transform.position);
			audio.PlayOneShot(shellSound);
			GunMachine.animation.Play("Fire");
			if (playerGunBurst > 0)
			{
				playerGunBurst--;
			}
			// Reload starts on the shot that empties the burst. For example, with one round left
			// the shot brings it to 0, and ReloadWeapon at once refills it to 30 and locks firing.
			if (timeReload < Time.time && playerGunBurst <= 0 && countReload > 0)
			{
				ReloadWeapon();
			}
			OnColliderHit();
		}
		// The empty-gun sound is limited by a whole-second stamp. At Time.time 12.7 the stamp
		// becomes 13, so the next sound can come 0.3 s later rather than a full second.
		if (playerGunBurst <= 0 && DFireTime < Time.time)
		{
			DFireTime = (int)(Time.time + 1f);
			AudioSource.PlayClipAtPoint(playerBurstSound, base.transform.position);
		}
	}

	/// <summary>
	/// Refills the burst at once; the delay comes only from the lock. Truncation shortens that
	/// lock: at Time.time 12.7 it becomes 16, which blocks for 3.3 s.
	/// </summary>
	public virtual void ReloadWeapon()
	{
		AudioSource.PlayClipAtPoint(ReloadSound, base.transform.position);
		GunMachine.animation.Play("Reload");
		timeReload = (int)(Time.time + 4f);
		isReloadSec = true;
		countReload -= 0;
		playerGunBurst = 30;
	}

	/// <summary>
	/// Casts from the centre of the main camera's viewport, which is where the crosshair and scope
	/// point. The tag checks run in order and the first match handles the hit. A miss or an
	/// unlisted tag does nothing beyond setting isPlayeAttack.
	/// </summary>
	public virtual void OnColliderHit()
	{
		isPlayeAttack = true;
		Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0f));
		if (!Physics.Raycast(ray, out hit))
		{
			return;
		}
		string tag = hit.collider.tag;
		if (tag == "Enemy1")
		{
			HitEnemy1();
			return;
		}
		if (tag == "Enemy2")
		{
			HitEnemy2();
			return;
		}
		if (tag == "Enemy3")
		{
			HitEnemy3();
			return;
		}
		if (tag == "TopEnemy")
		{
			HitTopEnemy();
			return;
		}
		if (tag == "HeliStandingEnemy")
		{
			HeliStandingEnemy();
			return;
		}
		if (tag == "HeliSittingEnemy")
		{
			HeliSittingEnemy();
			return;
		}
		// Surface hits play a matching sound and spawn an impact effect that is removed after 2 s.
		if (tag == "Metal")
		{
			audio.PlayOneShot(metalSound, 2f);
			GameObject effect = (GameObject)Object.Instantiate(metalEffect, hit.point, base.transform.rotation);
			Object.Destroy(effect, 2f);
			return;
		}
		if (tag == "Wood")
		{
			audio.PlayOneShot(woodSound, 2f);
			GameObject effect = (GameObject)Object.Instantiate(woodEffect, hit.point, base.transform.rotation);
			Object.Destroy(effect, 2f);
			return;
		}
		if (tag == "Concrete")
		{
			audio.PlayOneShot(concreteSound, 2f);
			GameObject effect = (GameObject)Object.Instantiate(concreteEffect, hit.point, base.transform.rotation);
			Object.Destroy(effect, 2f);
			return;
		}
		if (tag == "Water")
		{
			audio.PlayOneShot(waterSound, 5f);
			GameObject effect = (GameObject)Object.Instantiate(waterEffect, hit.point, base.transform.rotation);
			Object.Destroy(effect, 2f);
			return;
		}
		// Drums spark, blast and vanish after 0.5 s, and DrumFire then spawns fire at the stored
		// hit point. Noofdrum follows the same steps with a different blast prefab.
		if (tag == "Drum")
		{
			GameObject spark = (GameObject)Object.Instantiate(metalEffect, hit.point, base.transform.rotation);
			Object.Destroy(spark, 0.5f);
			GameObject blast = (GameObject)Object.Instantiate(drumExplosionEffect, hit.point, base.transform.rotation);
			Object.Destroy(blast, 0.9f);
			Object.Destroy(hit.collider.gameObject, 0.5f);
			Invoke("DrumFire", 0.5f);
			AudioSource.PlayClipAtPoint(explosionSound, base.transform.position);
			return;
		}
		if (tag == "Noofdrum")
		{
			GameObject spark = (GameObject)Object.Instantiate(metalEffect, hit.point, base.transform.rotation);
			Object.Destroy(spark, 0.5f);
			GameObject blast = (GameObject)Object.Instantiate(HighdrumExplosionEffect, hit.point, base.transform.rotation);
			Object.Destroy(blast, 0.9f);
			Object.Destroy(hit.collider.gameObject, 0.5f);
			Invoke("DrumFire", 0.5f);
			AudioSource.PlayClipAtPoint(explosionSound, base.transform.position);
			return;
		}
		if (tag != "EnemyHeli")
		{
			return;
		}
		// Helicopter hits only spark, turn on the smoke object and play the metal sound; no health
		// is tracked for the helicopter here.
		GameObject heliSpark = (GameObject)Object.Instantiate(metalEffect, hit.point, base.transform.rotation);
		Object.Destroy(heliSpark, 1f);
		enemyHeliSmoke.SetActive(true);
		audio.PlayOneShot(metalSound, 2f);
	}

	/// <summary>
	/// Shows the large activity indicator while a scene load is under way.
	/// </summary>
	public virtual IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0f);
	}

	/// <summary>
	/// Scores 1 only if the death clip is not already playing, so extra shots on a dying enemy add
	/// nothing. Layer 2 lets the clip take priority over lower-layer animations, and the enemy is
	/// removed 2.5 s after the hit.
	/// </summary>
	public virtual void HitEnemy1()
	{
		fireEffect = (GameObject)Object.Instantiate(prefebFireEffect, hit.point, base.transform.rotation);
		Object.Destroy(fireEffect, 0.25f);
		if (!hit.collider.animation.IsPlaying("Daying_on_belt"))
		{
			score++;
			PlayeHitSound();
		}
		hit.collider.gameObject.animation["Daying_on_belt"].layer = 2;
		hit.collider.gameObject.animation.Play("Daying_on_belt");
		Object.Destroy(hit.collider.gameObject, 2.5f);
	}

	/// <summary>
	/// Scores 10 and plays the squat death at 0.7 speed on layer 3. The enemy is removed after 1.5
	/// s.
	/// </summary>
	public virtual void HitEnemy2()
	{
		fireEffect = (GameObject)Object.Instantiate(prefebFireEffect, hit.point, base.transform.rotation);
		Object.Destroy(fireEffect, 0.25f);
		if (!hit.collider.animation.IsPlaying("Daying_squat"))
		{
			PlayeHitSound();
			score += 10;
		}
		hit.collider.gameObject.animation["Daying_squat"].speed = 0.7f;
		hit.collider.gameObject.animation["Daying_squat"].layer = 3;
		hit.collider.gameObject.animation.Play("Daying_squat");
		Object.Destroy(hit.collider.gameObject, 1.5f);
	}

	/// <summary>
	/// Same as HitEnemy2 with its own clip on layer 4, worth 10.
	/// </summary>
	public virtual void HitEnemy3()
	{
		fireEffect = (GameObject)Object.Instantiate(prefebFireEffect, hit.point, base.transform.rotation);
		Object.Destroy(fireEffect, 0.25f);
		if (!hit.collider.animation.IsPlaying("MRG_Daying_squat"))
		{
			PlayeHitSound();
			score += 10;
		}
		hit.collider.gameObject.animation["MRG_Daying_squat"].speed = 0.7f;
		hit.collider.gameObject.animation["MRG_Daying_squat"].layer = 4;
		hit.collider.gameObject.animation.Play("MRG_Daying_squat");
		Object.Destroy(hit.collider.gameObject, 1.5f);
	}

	/// <summary>
	/// Scores 1 and plays the on-back death at 0.7 speed on layer 3.
	/// </summary>
	public virtual void HitTopEnemy()
	{
		fireEffect = (GameObject)Object.Instantiate(prefebFireEffect, hit.point, base.transform.rotation);
		Object.Destroy(fireEffect, 0.25f);
		if (!hit.collider.animation.IsPlaying("Daying_on_back"))
		{
			PlayeHitSound();
			score++;
		}
		hit.collider.gameObject.animation["Daying_on_back"].speed = 0.7f;
		hit.collider.gameObject.animation["Daying_on_back"].layer = 3;
		hit.collider.gameObject.animation.Play("Daying_on_back");
		Object.Destroy(hit.collider.gameObject, 1.5f);
	}

	/// <summary>
	/// heliEnemyHealth is one counter shared by both helicopter enemy kinds and every enemy of
	/// those kinds. The fifth counted hit kills whichever one was struck, scores 30 and resets the
	/// counter. For example, three hits on a standing enemy and then two on a sitting one kill the
	/// sitting one.
	/// </summary>
	public virtual void HeliStandingEnemy()
	{
		fireEffect = (GameObject)Object.Instantiate(prefebFireEffect, hit.point, base.transform.rotation);
		Object.Destroy(fireEffect, 0.25f);
		heliEnemyHealth++;
		if (heliEnemyHealth == 5)
		{
			if (!hit.collider.animation.IsPlaying("Daying_on_belt"))
			{
				score += 30;
				PlayeHitSound();
			}
			hit.collider.gameObject.animation["Daying_on_belt"].layer = 2;
			hit.collider.gameObject.animation.Play("Daying_on_belt");
			Object.Destroy(hit.collider.gameObject, 2.5f);
			heliEnemyHealth = 0;
		}
	}

	/// <summary>
	/// Uses the same shared five-hit counter as HeliStandingEnemy, with the squat death clip.
	/// </summary>
	public virtual void HeliSittingEnemy()
	{
		fireEffect = (GameObject)Object.Instantiate(prefebFireEffect, hit.point, base.transform.rotation);
		Object.Destroy(fireEffect, 0.25f);
		heliEnemyHealth++;
		if (heliEnemyHealth == 5)
		{
			if (!hit.collider.animation.IsPlaying("Daying_squat"))
			{
				PlayeHitSound();
				score += 30;
			}
			hit.collider.gameObject.animation["Daying_squat"].speed = 0.7f;
			hit.collider.gameObject.animation["Daying_squat"].layer = 3;
			hit.collider.gameObject.animation.Play("Daying_squat");
			Object.Destroy(hit.collider.gameObject, 1.5f);
			heliEnemyHealth = 0;
		}
	}

	/// <summary>
	/// Random.Range with integer bounds excludes the upper bound, so it returns 0–4 and each of the
	/// five voice lines is equally likely.
	/// </summary>
	public virtual void PlayeHitSound()
	{
		int voiceLine = Random.Range(0, 5);
		if (voiceLine == 0)
		{
			audio.PlayOneShot(hit1EnemyDownSound);
		}
		else if (voiceLine == 1)
		{
			audio.PlayOneShot(hit2GoodShotCommanderSound);
		}
		else if (voiceLine == 2)
		{
			audio.PlayOneShot(hit3WellDoneSound);
		}
		else if (voiceLine == 3)
		{
			audio.PlayOneShot(hit4TheActionsHereSound);
		}
		else
		{
			audio.PlayOneShot(hit5TheyWontGetAwaySound);
		}
	}

	/// <summary>
	/// Raises the object named "Player" by 0.08 on each call, looking it up by name every time.
	/// StopShake cancels any repeating Invoke of this method.
	/// </summary>
	public virtual void Shake()
	{
		Vector3 localPosition = GameObject.Find("Player").transform.localPosition;
		localPosition.y += 0.08f;
		GameObject.Find("Player").transform.localPosition = localPosition;
	}

	/// <summary>
	/// Puts the camera and helicopter interior back at fixed local positions. If either object name
	/// is not found, Find returns null and the transform access throws.
	/// </summary>
	public virtual void CameraRepositioning()
	{
		GameObject.Find("Main Camera").transform.localPosition = new Vector3(0f, 0.9070835f, 0f);
		GameObject.Find("heliInterier").transform.localPosition = new Vector3(-0.0170173f, 1.294332f, -0.1130926f);
	}

	/// <summary>
	/// Cancels any pending Shake calls and sets the player height back to a fixed value, instead of
	/// undoing each 0.08 step.
	/// </summary>
	public virtual void StopShake()
	{
		CancelInvoke("Shake");
		Vector3 localPosition = GameObject.Find("Player").transform.localPosition;
		localPosition.y = 0.392745f;
		GameObject.Find("Player").transform.localPosition = localPosition;
	}

	public virtual void PlayerGotHit()
	{
		audio.PlayOneShot(playerGotHit, 5f);
	}

	/// <summary>
	/// Spawns the drum fire at the current hit point and removes it after 1.3 s.
	/// </summary>
	public virtual void DrumFire()
	{
		GameObject fire = (GameObject)Object.Instantiate(drumFireEffect, hit.point, base.transform.rotation);
		Object.Destroy(fire, 1.3f);
	}
}
