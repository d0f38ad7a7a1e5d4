/*
 * Plays the reward and purchase feedback on screen. It moves star, heart, fireball, colorball and
 * booster icons from a source (a shop pack, a banner, a chest, the camera centre or a button) to
 * the star or life bar, or shows them in place for about a second. Other scripts reach it through
 * the static instance and either start its coroutines or call the small wrappers that start them.
 * Each multi-reward coroutine handles its kinds one after another in a fixed order (star, life,
 * fireball, colorball). Motion comes from time-keyed AnimationCurves evaluated once per frame, and
 * several coroutines end by hiding a panel under Canvas or crediting gems or lives through
 * InitScript.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Scene component whose coroutines run on this MonoBehaviour, so disabling or destroying its
/// GameObject stops any animation in progress and leaves moved icons where they were.
/// </summary>
public class InOutManager : MonoBehaviour {

	/// <summary>
	/// Static handle used by other scripts. Awake and Start only fill it while it is null, so the
	/// first component to wake keeps it, and this class never clears it.
	/// </summary>
	public static InOutManager instance;

	/// <summary>
	/// Landing point for every heart flight; only its x and y are read, and the flight runs in the
	/// z = 0 plane.
	/// </summary>
	public GameObject lifeBar;
	/// <summary>
	/// Landing point for every star flight. As with lifeBar, only x and y are used.
	/// </summary>
	public GameObject starBar;

	/// <summary>
	/// Header draws this dash string as an Inspector label above the next field, separating the
	/// reference groups visually.
	/// </summary>
	[Header("--------------------------------------------------------------------------------------")]

	public GameObject maskAnim;
	/// <summary>
	/// Scene objects that AnimationShow repositions and toggles rather than instantiating. If one
	/// is null, AnimationShow skips that reward kind entirely.
	/// </summary>
	public GameObject starAnim;
	public GameObject lifeAnim;
	public GameObject fireballAnim;
	public GameObject colorballAnim;

	[Header("--------------------------------------------------------------------------------------")]

	public GameObject twolife;
	public GameObject fivelife;
	public GameObject unlimitedlife;

	[Header("--------------------------------------------------------------------------------------")]

	public GameObject plusFive;
	public GameObject colorballGame;
	public GameObject fireballGame;

	[Header("--------------------------------------------------------------------------------------")]

	public GameObject chestBar;
	public GameObject chestLine;
	public GameObject chest;
	public GameObject chestStar;
	public GameObject chestLife;
	public GameObject chestFireball;
	public GameObject chestColorball;

	[Header("--------------------------------------------------------------------------------------")]

	public GameObject dailyStar;
	public GameObject dailyFireball;
	public GameObject dailyColorball;
	public GameObject dailyMask;

	[Header("--------------------------------------------------------------------------------------")]

	public GameObject rewardStar;
	public GameObject rewardLife;
	public GameObject rewardFireball;
	public GameObject rewardColorball;

	[Header("--------------------------------------------------------------------------------------")]

	public GameObject bannerMask;
	public GameObject bannerStar;
	public GameObject bannerLife;
	public GameObject bannerFireball;
	public GameObject bannerColorball;

	/// <summary>
	/// Repeats the Awake assignment. Awake runs first, so this only matters if instance was cleared
	/// elsewhere between the two calls.
	/// </summary>
	void Start () {
		if (instance == null)
		{
			instance = this;
		}
	}
		
	/// <summary>
	/// First instance to wake becomes the singleton. Later copies keep running, but callers going
	/// through instance never reach them.
	/// </summary>
	private void Awake()
	{
		if (instance == null)
		{
			instance = this;
		}
	}

	/// <summary>
	/// Starts the full AnimationShow sequence and, in parallel, schedules one gem credit.
	/// </summary>
	public void startAnimationReward(int str,int lfe,int fball,int cball)
	{
		StartCoroutine(AnimationShow(str, lfe, fball, cball));
		// Invoke looks the method up by its name string, so renaming giveRewardedStar breaks this
		// call. The gem is credited 1 s after the start, while the star is still in its one-second
		// hold, not when it reaches the bar.
		Invoke("giveRewardedStar", 1f);
	}

	/// <summary>
	/// Plays the coin sound and credits 2 gems at once, with no animation, whatever counts are
	/// passed in.
	/// </summary>
	public void startAnimationRewardTwo(int str, int lfe, int fball, int cball)
	{			
		SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.coins);
		InitScriptName.InitScript.Instance.AddGems(2);
	}

	/// <summary>
	/// Shows the Canvas child HeartIcon1, plays the coin sound and adds count lives. Transform.Find
	/// also finds inactive children, but GameObject.Find needs an active Canvas, otherwise this
	/// throws a NullReferenceException.
	/// </summary>
	public void startAnimationLife(int count)
	{
		GameObject.Find("Canvas").transform.Find("HeartIcon1").gameObject.SetActive(true);
		SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.coins);
		InitScriptName.InitScript.Instance.AddLife(count);
	}

	/// <summary>
	/// Invoked by startAnimationReward: plays the coin sound and credits one gem.
	/// </summary>
	public void giveRewardedStar()
	{
		SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.coins);
		InitScriptName.InitScript.Instance.AddGems(1);
	}

	/// <summary>
	/// Runs AnimationShow without crediting anything; the caller is expected to update the counts
	/// itself.
	/// </summary>
	public void startAnimation(int str, int lfe, int fball, int cball)
	{
		StartCoroutine(AnimationShow(str, lfe, fball, cball));
	}

	/// <summary>
	/// Wrapper so callers without a MonoBehaviour of their own can run BannerPurchaseComplete on
	/// this component.
	/// </summary>
	public void bannershow(int str, int lfe, int fbal, int cball)
	{
		StartCoroutine(BannerPurchaseComplete(str, lfe, fbal, cball));
	}

	/// <summary>
	/// Wrapper for ShopPurchaseComplete; n must be the exact name of a pack object directly under
	/// the selected shop.
	/// </summary>
	public void shopshow(int str, int lfe, string n)
    {
        StartCoroutine(ShopPurchaseComplete(str, lfe, n));
    }

    /// <summary>
    /// Flies a spinning star from the named shop pack to starBar, then a spinning heart to lifeBar,
    /// then hides GemsShop. Only whether star and life are positive matters, not their size, and
    /// nothing is credited here.
    /// </summary>
    public IEnumerator ShopPurchaseComplete(int star, int life, string name)
    {
        int _i = 0;
        // The stored "buyer" value (0 when the key is absent) indexes
        // ShopConditions.Instance.Shops. An out-of-range value throws, which ends the coroutine
        // before GemsShop is hidden.
        if (PlayerPrefs.HasKey("buyer"))
        {
            _i = PlayerPrefs.GetInt("buyer");
        }
        else
        {
            _i = 0;
        }
        // The numbered logs mark progress through the lookups, so the last number printed shows
        // which step failed.
        Debug.Log("1");
        GameObject shop = ShopConditions.Instance.Shops[_i];
        Debug.Log("2");
        // Transform.Find only searches direct children by exact name; a missing pack makes
        // .gameObject throw a NullReferenceException.
        GameObject pack = shop.transform.Find(name).gameObject;
        Debug.Log("3");
        #region Star
        if (star > 0)
        {
            // The z coordinate is dropped to 0, so the whole flight lies in the z = 0 plane
            // whatever depth the bar has.
            Vector3 star_destination = new Vector3(starBar.transform.position.x, starBar.transform.position.y, 0);
            Debug.Log("4");
            // The two keys span 0 to 0.7 s. Keyframe(time, value) gives zero tangents, so the
            // motion eases in and out; at t = 0.35 the curve is exactly halfway between the pack x
            // and the bar x.
            AnimationCurve curveX = new AnimationCurve(new Keyframe(0, pack.transform.position.x), new Keyframe(0.7f, star_destination.x));
            AnimationCurve curveY = new AnimationCurve(new Keyframe(0, pack.transform.position.y), new Keyframe(0.7f, star_destination.y));
            float startTime = Time.time;
            Vector3 startingPos = pack.transform.position;
            float distCovered = (Time.time - startTime);
            // Loaded from Resources each call, so the prefab must sit at
            // Resources/Prefabs/inoutstar2. The copy is destroyed below once it lands.
            GameObject star_anim = Instantiate(Resources.Load("Prefabs/inoutstar2")) as GameObject; //star

            // The loop runs until at least 0.71 s have passed, so its last evaluated frame lies
            // past the 0.7 s key and the star ends on the bar. Time.time is scaled time, so with
            // timeScale 0 this loop never ends.
            while (distCovered < 0.71f)
            {
                distCovered = (Time.time - startTime);
                star_anim.transform.position = new Vector3(curveX.Evaluate(distCovered), curveY.Evaluate(distCovered), 0);
                // Spins 5 degrees per frame about the negative z axis, so the spin speed depends
                // on frame rate while the path does not.
                star_anim.transform.Rotate(Vector3.back * 5f);
                yield return new WaitForEndOfFrame();
            }

            Destroy(star_anim);
        }
        #endregion

        #region Life
        // Starts only after the star block has finished. With both star and life positive, the
        // sequence takes about 1.4 s before GemsShop closes.
        if (life > 0)
        {
            Vector3 hearth_destination = new Vector3(lifeBar.transform.position.x, lifeBar.transform.position.y, 0);
            AnimationCurve curveX = new AnimationCurve(new Keyframe(0, pack.transform.position.x), new Keyframe(0.7f, hearth_destination.x));
            AnimationCurve curveY = new AnimationCurve(new Keyframe(0, pack.transform.position.y), new Keyframe(0.7f, hearth_destination.y));
            float startTime = Time.time;
            Vector3 startingPos = pack.transform.position;
            float distCovered = 0;
            // Same Resources prefab as startAnimationLife's HeartIcon1, instantiated fresh and
            // destroyed on arrival.
            GameObject life_anim = Instantiate(Resources.Load("Prefabs/HeartIcon1")) as GameObject;

            while (distCovered < 0.71f)
            {
                distCovered = (Time.time - startTime);
                life_anim.transform.position = new Vector3(curveX.Evaluate(distCovered), curveY.Evaluate(distCovered), 0);
                life_anim.transform.Rotate(Vector3.back * 5f);
                yield return new WaitForEndOfFrame();
            }

            Destroy(life_anim);
        }
        #endregion
        // Closing GemsShop is the last step. An exception earlier in the coroutine leaves the
        // panel open.
        GameObject.Find("Canvas").transform.Find("GemsShop").gameObject.SetActive(false);

    }

	/// <summary>
	/// Shows bannerMask, then runs each positive reward kind from the first banner position in
	/// order, and finally hides GemsShop and bannerMask. Stars and hearts hold for 1 s and then fly
	/// to their bars; fireballs and colorballs only show for 1 s in place.
	/// </summary>
	public IEnumerator BannerPurchaseComplete(int star, int life, int fireball, int colorball)
	{
		if (PlayerPrefs.HasKey("buyer") && PlayerPrefs.GetInt("buyer") > 0)
		{
			int _i = PlayerPrefs.GetInt("buyer");
		}

		// The mask goes up before any lookup, so any exception below leaves it visible.
		bannerMask.SetActive(true);

		GameObject banner = bannerMask;
		// If ShopConditions.Instance.Banners has no element 0, the exception is rethrown after the
		// fallback assignment, so the coroutine stops here with bannerMask still shown.
		try
		{
			banner = ShopConditions.Instance.Banners[0];
		}
		catch (System.Exception)
		{
			banner = bannerMask;
			throw;
		}

		#region Star
		if (star > 0)
		{
			Vector3 star_destination = new Vector3(starBar.transform.position.x, starBar.transform.position.y, 0);
			// Placed before activation so the icon never appears for a frame at its previous
			// landing spot on the star bar.
			bannerStar.transform.position = banner.transform.position;
			// The curves are built from the banner position before the one-second hold; moving the
			// banner during the hold does not change the path.
			AnimationCurve curveX = new AnimationCurve(new Keyframe(0, banner.transform.position.x), new Keyframe(0.5f, star_destination.x));
			AnimationCurve curveY = new AnimationCurve(new Keyframe(0, banner.transform.position.y), new Keyframe(0.5f, star_destination.y));

			GameObject star_anim = bannerStar;
			star_anim.SetActive(true);
			// The Text child shows the count, for example "+3" for star = 3.
			star_anim.transform.Find("Text").GetComponent<Text>().text = "+" + star.ToString();

			yield return new WaitForSeconds(1);

			float startTime = Time.time;
			Vector3 startingPos = banner.transform.position;
			float distCovered = (Time.time - startTime);

			// The curve ends at 0.5 s, and the loop runs until 0.6 s so the final frames sit on
			// the bar's x and y.
			while (distCovered < 0.6f)
			{
				distCovered = (Time.time - startTime);
				star_anim.transform.position = new Vector3(curveX.Evaluate(distCovered), curveY.Evaluate(distCovered), 0);
				yield return new WaitForEndOfFrame();
			}

			// Hidden at the bar. The next call resets its position to the banner, so it need not
			// be moved back here.
			star_anim.SetActive(false);
		}
		#endregion

		#region Life
		if (life > 0)
		{
			Vector3 hearth_destination = new Vector3(lifeBar.transform.position.x, lifeBar.transform.position.y, 0);
			AnimationCurve curveX = new AnimationCurve(new Keyframe(0, banner.transform.position.x), new Keyframe(0.5f, hearth_destination.x));
			AnimationCurve curveY = new AnimationCurve(new Keyframe(0, banner.transform.position.y), new Keyframe(0.5f, hearth_destination.y));
			bannerLife.transform.position = banner.transform.position;
			GameObject life_anim = bannerLife;
			try
			{
				// Life codes 99 to 104 select localized hour labels (99 gives "2 hrs", up to 104
				// giving "24 hrs"). Any other value leaves the etiket/Text label as it was, and a
				// missing child rethrows and stops the coroutine with the mask up.
				if (life == 99)
				{ life_anim.transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("2 hrs"); }
				else if (life == 100)
				{ life_anim.transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("4 hrs"); }
				else if (life == 101)
				{ life_anim.transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("6 hrs"); }
				else if (life == 102)
				{ life_anim.transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("8 hrs"); }
				else if (life == 103)
				{ life_anim.transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("12 hrs"); }
				else if (life == 104)
				{ life_anim.transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("24 hrs"); }

			}
			catch (System.Exception)
			{
				throw;
			}

			// Shown only after the label is set, so the old label is never visible.
			life_anim.SetActive(true);

			yield return new WaitForSeconds(1);

			float startTime = Time.time;
			Vector3 startingPos = banner.transform.position;
			float distCovered = 0;

			while (distCovered < 0.6f)
			{
				distCovered = (Time.time - startTime);
				life_anim.transform.position = new Vector3(curveX.Evaluate(distCovered), curveY.Evaluate(distCovered), 0);
				yield return new WaitForEndOfFrame();
			}

			life_anim.SetActive(false);
		}
		#endregion

		#region Fireball
		// Fireballs do not fly. The icon sits at the banner for one second of scaled time and is
		// then hidden.
		if (fireball > 0)
		{
			float startTime = Time.time;
			Vector3 startingPos = banner.transform.position;
			float distCovered = 0f;

			bannerFireball.transform.position = banner.transform.position;
			GameObject fireball_anim = bannerFireball;
			// The count goes to a child named "Count", unlike the star's "Text" child, so the two
			// prefabs need different child names.
			fireball_anim.transform.Find("Count").GetComponent<Text>().text = "+" + fireball.ToString();
			fireball_anim.transform.position = startingPos;
			fireball_anim.SetActive(true);

			while (distCovered < 1)
			{
				distCovered = (Time.time - startTime);
				yield return new WaitForEndOfFrame();
			}

			fireball_anim.SetActive(false);
		}
		#endregion

		#region Colorball
		// Same one-second in-place display as the fireball block, using bannerColorball and its
		// "Count" child.
		if (colorball > 0)
		{
			float startTime = Time.time;
			Vector3 startingPos = banner.transform.position;
			float distCovered = (Time.time - startTime);

			bannerColorball.transform.position = banner.transform.position;
			GameObject colorball_anim = bannerColorball;
			colorball_anim.transform.Find("Count").GetComponent<Text>().text = "+" + colorball.ToString();

			colorball_anim.transform.position = startingPos;
			colorball_anim.gameObject.SetActive(true);

			while (distCovered < 1)
			{
				distCovered = (Time.time - startTime);
				yield return new WaitForEndOfFrame();
			}

			colorball_anim.SetActive(false);
		}
		#endregion

		// Runs only when every block above completed. Both panels close together, GemsShop first.
		GameObject.Find("Canvas").transform.Find("GemsShop").gameObject.SetActive(false);
		bannerMask.SetActive(false);
	}

	/// <summary>
	/// Shows up to four reward kinds at the camera centre, one after another. Stars and hearts hold
	/// 1 s and then fly over 0.5 s to their bars; fireballs and colorballs show for 1 s.
	/// Afterwards, in the "mapReward" scene, it returns to the map. Null scene references skip
	/// their part rather than throw.
	/// </summary>
	public IEnumerator AnimationShow(int star, int life, int fireball, int colorball)
    {
        if (maskAnim != null)
        {
            maskAnim.SetActive(true);
        }
        #region Star
        if (star > 0 && starAnim != null)
        {
            // Uses the main camera's x and y with z = 0 as the screen centre; Camera.main must
            // exist or this throws.
            starAnim.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, 0);
            starAnim.SetActive(true);
            starAnim.transform.Find("Count").GetComponent<Text>().text = "+" + star.ToString();

            // A one-second hold so the player can read the "+N" label before the flight starts.
            yield return new WaitForSeconds(1);

            float startTime = Time.time;
            float distCovered = (Time.time - startTime);

            // Without a starBar the icon is hidden after the hold, without moving.
            if (starBar != null)
            {
                Vector3 star_destination = new Vector3(starBar.transform.position.x, starBar.transform.position.y, 0);
                // The curves start from the icon's current position, which is the camera centre
                // set above.
                AnimationCurve curveX = new AnimationCurve(new Keyframe(0, starAnim.transform.position.x), new Keyframe(0.5f, star_destination.x));
                AnimationCurve curveY = new AnimationCurve(new Keyframe(0, starAnim.transform.position.y), new Keyframe(0.5f, star_destination.y));

                while (distCovered < 0.51f)
                {
                    distCovered = (Time.time - startTime);
                    starAnim.transform.position = new Vector3(curveX.Evaluate(distCovered), curveY.Evaluate(distCovered), 0);
                    yield return new WaitForEndOfFrame();
                }
            }

            starAnim.SetActive(false);
        }
		#endregion

		#region Life
		// Same pattern for hearts, except for how large or timed life values are labelled, as
		// below.
		if (life > 0 && lifeAnim != null)
        {
            lifeAnim.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, 0);
            lifeAnim.SetActive(true);

            try
            {
                // Codes 98 to 106 map to hour labels, for example 98 gives "1 hrs", 105 "3 hrs"
                // and 106 "10 hrs". These go into the "Count (1)" child. Any other value, such as
                // 5, writes "+5" into "Count" instead, so the prefab needs both text children.
                if (life == 99)
                { lifeAnim.transform.Find("Count (1)").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("2 hrs"); }
                else if (life == 100)
                { lifeAnim.transform.Find("Count (1)").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("4 hrs"); }
                else if (life == 101)
                { lifeAnim.transform.Find("Count (1)").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("6 hrs"); }
                else if (life == 102)
                { lifeAnim.transform.Find("Count (1)").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("8 hrs"); }
                else if (life == 103)
                { lifeAnim.transform.Find("Count (1)").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("12 hrs"); }
                else if (life == 104)
                { lifeAnim.transform.Find("Count (1)").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("24 hrs"); }
                else if (life == 98)
                { lifeAnim.transform.Find("Count (1)").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("1 hrs"); }
                else if (life == 105)
                { lifeAnim.transform.Find("Count (1)").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("3 hrs"); }
                else if (life == 106)
                { lifeAnim.transform.Find("Count (1)").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("10 hrs"); }
                else
                {
                    lifeAnim.transform.Find("Count").GetComponent<Text>().text = "+" + life.ToString();
                }
            }
            catch (System.Exception)
            {
                throw;
            }

            // Hold before the heart flight; the label text is already set at this point.
            yield return new WaitForSeconds(1f);

            float startTime = Time.time;
            float distCovered = 0;

            if (lifeBar != null)
            {
                Vector3 hearth_destination = new Vector3(lifeBar.transform.position.x, lifeBar.transform.position.y, 0);
                AnimationCurve curveX = new AnimationCurve(new Keyframe(0, lifeAnim.transform.position.x), new Keyframe(0.5f, hearth_destination.x));
                AnimationCurve curveY = new AnimationCurve(new Keyframe(0, lifeAnim.transform.position.y), new Keyframe(0.5f, hearth_destination.y));

                // As with the star, 0.51 s slightly exceeds the 0.5 s end key so the last frame
                // lands on lifeBar.
                while (distCovered < 0.51f)
                {
                    distCovered = (Time.time - startTime);
                    lifeAnim.transform.position = new Vector3(curveX.Evaluate(distCovered), curveY.Evaluate(distCovered), 0);
                    yield return new WaitForEndOfFrame();
                }
            }
            lifeAnim.SetActive(false);
        }
		#endregion

		#region Fireball
		// Shown at the camera centre for one second of scaled time, with no flight.
		if (fireball > 0 && fireballAnim != null)
        {

            fireballAnim.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, 0);
            fireballAnim.SetActive(true);
            fireballAnim.transform.Find("Count").GetComponent<Text>().text = "+" + fireball.ToString();

            float startTime = Time.time;
            float distCovered = (Time.time - startTime);

            while (distCovered < 1)
            {
                distCovered = (Time.time - startTime);
                yield return new WaitForEndOfFrame();
            }

            fireballAnim.SetActive(false);
        }
		#endregion

		#region Colorball
		// Same one-second display for colorballs. colorballAnim must have a "Count" child with a
		// Text component.
		if (colorball > 0 && colorballAnim!=null)
        {
            colorballAnim.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, 0);

            colorballAnim.SetActive(true);
            colorballAnim.transform.Find("Count").GetComponent<Text>().text = "+" + colorball.ToString();

            float startTime = Time.time;
            float distCovered = (Time.time - startTime);

            while (distCovered < 1)
            {
				distCovered = (Time.time - startTime);
				yield return new WaitForEndOfFrame();
            }

            colorballAnim.SetActive(false);
        }
		#endregion

		// Compares the active scene name exactly. Transform.Find reaches RewardMenuGift even when
		// it is inactive (rewardedGameWin hides it before starting this), but Canvas itself must
		// be active for GameObject.Find.
		if (SceneManager.GetActiveScene().name == "mapReward")
        {
            GameObject.Find("Canvas").transform.Find("RewardMenuGift").GetComponent<RewardManager>().GoToMap();
        }

        // The mask is hidden after GoToMap has been called, so if that call throws the mask stays
        // up.
        if (maskAnim != null)
        {
            maskAnim.SetActive(false);
        }
        // A short final wait before the coroutine ends; no caller in this class yields on it.
        yield return new WaitForSeconds(0.1f);
    }

	/// <summary>
	/// Waits one second, then flies each positive reward kind from the chest to its own slot on
	/// chestBar's row, one after another. Unlike the other coroutines, it leaves every icon active
	/// at its slot, so hiding them is up to the caller.
	/// </summary>
	public IEnumerator ChestOpen(int star, int life, int fireball, int colorball)
	{
		int count = 0;
		int slotsUsed = 0;
		float startX = 0f;
		float incCount = 0f;

		// Counts the positive kinds; this count picks the row layout below.
		if (star > 0)
		{
			count++;
		}
		if (life > 0)
		{
			count++;
		}
		if (fireball > 0)
		{
			count++;
		}
		if (colorball > 0)
		{
			count++;
		}

		// Slot x values: count 1 puts the only slot at chestBar x. Count 2 gives x-1 and x+1.
		// Count 3 gives x-1.5, x+3 and x+7.5 (spacing 4.5). With count 0 or 4, startX and incCount
		// stay 0, so the slots fall at world x 0.
		if (count == 1)
		{
			startX = chestBar.transform.position.x;
			incCount = 0;
		}
		else if (count == 2)
		{
			startX = chestBar.transform.position.x - 1f;
			incCount = 2;
		}
		else if (count == 3)
		{
			startX = chestBar.transform.position.x - 1.5f;
			incCount = 4.5f;
		}

		// A one-second wait driven by frames, on scaled time, before anything appears.
		float strttime = Time.time;
		float timecount = 0;
		while (timecount < 1f)
		{
			timecount = (Time.time - strttime);
			yield return new WaitForEndOfFrame();
		}

		#region Star
		if (star > 0)
		{
			GameObject chest_anim = chestStar;
			chest_anim.gameObject.SetActive(true);
			chest_anim.transform.position = chest.transform.position;
			// Starts at zero scale, and nothing in this method changes that scale.
			chest_anim.transform.localScale = new Vector3(0, 0, 0);

			Vector3 star_destination = chestBar.transform.position;
			chest_anim.transform.Find("Text").GetComponent<Text>().text = "+" + star.ToString();

			// The star is always handled first, so when present it always takes slot 0.
			if (slotsUsed == 0)
			{
				// The two-argument Vector3 constructor sets z to 0.
				star_destination = new Vector3(startX, chestBar.transform.position.y);
				slotsUsed++;
			}

			AnimationCurve curveX = new AnimationCurve(new Keyframe(0, chest.transform.position.x), new Keyframe(0.5f, star_destination.x));
			AnimationCurve curveY = new AnimationCurve(new Keyframe(0, chest.transform.position.y), new Keyframe(0.5f, star_destination.y));

			float startTime = Time.time;
			Vector3 startingPos = chest.transform.position;
			float distCovered = (Time.time - startTime);

			while (distCovered < 0.6f)
			{
				distCovered = (Time.time - startTime);
				chest_anim.transform.position = new Vector3(curveX.Evaluate(distCovered), curveY.Evaluate(distCovered), 0);
				yield return new WaitForEndOfFrame();
			}
		}
		#endregion

		#region Life
		if (life > 0)
		{
			GameObject chest_anim = chestLife;
			try
			{
				// Same 98 to 106 hour mapping as AnimationShow, but written to etiket/Text. Other
				// life values leave the label unchanged, and no "+N" is written for lives here.
				if (life == 99)
				{ chest_anim.transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("2 hrs"); }
				else if (life == 100)
				{ chest_anim.transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("4 hrs"); }
				else if (life == 101)
				{ chest_anim.transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("6 hrs"); }
				else if (life == 102)
				{ chest_anim.transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("8 hrs"); }
				else if (life == 103)
				{ chest_anim.transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("12 hrs"); }
				else if (life == 104)
				{ chest_anim.transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("24 hrs"); }
				else if (life == 98)
				{ chest_anim.transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("1 hrs"); }
				else if (life == 105)
				{ chest_anim.transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("3 hrs"); }
				else if (life == 106)
				{ chest_anim.transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("10 hrs"); }
			}
			catch (System.Exception)
			{
				throw;
			}
			chest_anim.gameObject.SetActive(true);
			chest_anim.transform.position = chest.transform.position;
			Vector3 hearth_destination = chestBar.transform.position;

			// Takes slot 0 when there is no star, otherwise slot 1 at startX + incCount.
			if (slotsUsed == 0)
			{
				hearth_destination = new Vector3(startX, chestBar.transform.position.y);
				slotsUsed++;
			}

			else if (slotsUsed == 1)
			{
				hearth_destination = new Vector3(startX + incCount, chestBar.transform.position.y);
				slotsUsed++;
			}

			AnimationCurve curveX = new AnimationCurve(new Keyframe(0, chest.transform.position.x), new Keyframe(0.5f, hearth_destination.x));
			AnimationCurve curveY = new AnimationCurve(new Keyframe(0, chest.transform.position.y), new Keyframe(0.5f, hearth_destination.y));

			float startTime = Time.time;
			Vector3 startingPos = chest.transform.position;
			float distCovered = 0;
			while (distCovered < 0.6f)
			{
				distCovered = (Time.time - startTime);
				chest_anim.transform.position = new Vector3(curveX.Evaluate(distCovered), curveY.Evaluate(distCovered), 0);
				yield return new WaitForEndOfFrame();
			}
		}
		#endregion

		#region Fireball
		// Fireballs are never placed at the chest before their flight; the first frame evaluates
		// the curve near t = 0, which starts the icon at the chest position.
		if (fireball > 0)
		{
			GameObject chest_anim = chestFireball;
			chest_anim.gameObject.SetActive(true);
			Vector3 fireball_destination = chestBar.transform.position;

			// Fireballs take the next free slot among 0, 1 and 2. For example, with star and
			// fireball only, count 2 gives the star x-1 and the fireball x+1.
			if (slotsUsed == 0)
			{
				fireball_destination = new Vector3(startX, chestBar.transform.position.y);
				slotsUsed++;
			}

			else if (slotsUsed == 1)
			{
				fireball_destination = new Vector3(startX + incCount, chestBar.transform.position.y);
				slotsUsed++;
			}

			else if (slotsUsed == 2)
			{
				fireball_destination = new Vector3(startX + incCount * 2, chestBar.transform.position.y);
				slotsUsed++;
			}

			AnimationCurve curveX = new AnimationCurve(new Keyframe(0, chest.transform.position.x), new Keyframe(0.5f, fireball_destination.x));
			AnimationCurve curveY = new AnimationCurve(new Keyframe(0, chest.transform.position.y), new Keyframe(0.5f, fireball_destination.y));

			float startTime = Time.time;
			Vector3 startingPos = chest.transform.position;
			float distCovered = 0;

			while (distCovered < 0.6f)
			{
				distCovered = (Time.time - startTime);
				chest_anim.transform.position = new Vector3(curveX.Evaluate(distCovered), curveY.Evaluate(distCovered), 0);
				yield return new WaitForEndOfFrame();
			}
		}
		#endregion

		#region Colorball
		// Colorballs are always last. With all four kinds positive, slotsUsed is already 3, so
		// none of the branches match and the icon lands on chestBar's own position.
		if (colorball > 0)
		{
			GameObject chest_anim = chestColorball;
			chest_anim.gameObject.SetActive(true);

			Vector3 colorball_destination = chestBar.transform.position;

			if (slotsUsed == 0)
			{
				colorball_destination = new Vector3(startX, chestBar.transform.position.y);
				slotsUsed++;
			}

			else if (slotsUsed == 1)
			{
				colorball_destination = new Vector3(startX + incCount, chestBar.transform.position.y);
				slotsUsed++;
			}

			else if (slotsUsed == 2)
			{
				colorball_destination = new Vector3(startX + incCount * 2, chestBar.transform.position.y);
				slotsUsed++;
			}

			AnimationCurve curveX = new AnimationCurve(new Keyframe(0, chest.transform.position.x), new Keyframe(0.5f, colorball_destination.x));
			AnimationCurve curveY = new AnimationCurve(new Keyframe(0, chest.transform.position.y), new Keyframe(0.5f, colorball_destination.y));

			float startTime = Time.time;
			Vector3 startingPos = chest.transform.position;
			float distCovered = (Time.time - startTime);

			while (distCovered < 0.6f)
			{
				distCovered = (Time.time - startTime);
				chest_anim.transform.position = new Vector3(curveX.Evaluate(distCovered), curveY.Evaluate(distCovered), 0);
				yield return new WaitForEndOfFrame();
			}
		}
		#endregion

		// A short final wait; the icons stay where they landed.
		yield return new WaitForSeconds(0.1f);
	}

	/// <summary>
	/// Animates hearts from a LiveShop button to lifeBar, then closes LiveShop. A count of 2 or 5
	/// sends that many hearts in a staggered stream, 99 sends a single unlimited heart, and any
	/// other value only closes the panel.
	/// </summary>
	public IEnumerator LiveShop(int lifeCount)
	{
		if (lifeCount == 2)
		{
			// Each call instantiates new Resources copies, and they are destroyed once the loop
			// ends.
			GameObject hearth1 = Instantiate(Resources.Load("Prefabs/HeartIcon1")) as GameObject;
			GameObject hearth2 = Instantiate(Resources.Load("Prefabs/HeartIcon1")) as GameObject;

			hearth1.transform.position = twolife.transform.position;
			hearth2.transform.position = twolife.transform.position;

			float startTime = Time.time;
			float distCovered = 0;


			Vector3 hearth_destination = new Vector3(lifeBar.transform.position.x, lifeBar.transform.position.y , 0);

			AnimationCurve curveX = new AnimationCurve(new Keyframe(0, twolife.transform.position.x), new Keyframe(0.5f, hearth_destination.x));
			AnimationCurve curveY = new AnimationCurve(new Keyframe(0, twolife.transform.position.y), new Keyframe(0.5f, hearth_destination.y));


			// The second heart follows the same curve 0.2 s behind. Each heart moves only inside
			// its own 0.6 s window (0 to 0.6 and 0.2 to 0.8), and the loop ends at 0.8 s.
			while (distCovered < 0.8f)
			{
				distCovered = (Time.time - startTime);
				// On the first pass distCovered is 0, so the lead heart stays at its start
				// position for that frame.
				if (distCovered > 0 && distCovered < 0.6f)
				{
					hearth1.transform.position = new Vector3(curveX.Evaluate(distCovered), curveY.Evaluate(distCovered), 0);
				}
				if (distCovered > 0.2f && distCovered < 0.8f)
				hearth2.transform.position = new Vector3(curveX.Evaluate(distCovered-0.2f), curveY.Evaluate(distCovered-0.2f), 0);
				yield return new WaitForEndOfFrame();
			}
			Destroy(hearth1);
			Destroy(hearth2);
		}

		else if (lifeCount == 5)
		{
			GameObject hearth1 = Instantiate(Resources.Load("Prefabs/HeartIcon1")) as GameObject;
			GameObject hearth2 = Instantiate(Resources.Load("Prefabs/HeartIcon1")) as GameObject;
			GameObject hearth3 = Instantiate(Resources.Load("Prefabs/HeartIcon1")) as GameObject;
			GameObject hearth4 = Instantiate(Resources.Load("Prefabs/HeartIcon1")) as GameObject;
			GameObject hearth5 = Instantiate(Resources.Load("Prefabs/HeartIcon1")) as GameObject;

			hearth2.transform.position = fivelife.transform.position;
			hearth1.transform.position = fivelife.transform.position;
			hearth3.transform.position = fivelife.transform.position;
			hearth4.transform.position = fivelife.transform.position;
			hearth5.transform.position = fivelife.transform.position;

			float startTime = Time.time;
			float distCovered = 0;
			
			Vector3 hearth_destination = new Vector3(lifeBar.transform.position.x, lifeBar.transform.position.y , 0);

			AnimationCurve curveX = new AnimationCurve(new Keyframe(0, fivelife.transform.position.x), new Keyframe(0.5f, hearth_destination.x));
			AnimationCurve curveY = new AnimationCurve(new Keyframe(0, fivelife.transform.position.y), new Keyframe(0.5f, hearth_destination.y));


			// Five hearts, each starting 0.2 s after the one before, in the order hearth2,
			// hearth1, hearth3, hearth4, hearth5. The last window is 0.8 to 1.4 s, which sets the
			// loop length.
			while (distCovered < 1.4f)
			{
				distCovered = (Time.time - startTime);
				if (distCovered > 0 && distCovered < 0.6f)
				{
					hearth2.transform.position = new Vector3(curveX.Evaluate(distCovered), curveY.Evaluate(distCovered), 0);
				}
				if (distCovered > 0.2f && distCovered < 0.8f)
				{
					hearth1.transform.position = new Vector3(curveX.Evaluate(distCovered - 0.2f), curveY.Evaluate(distCovered - 0.2f), 0);
				}
				if (distCovered > 0.4f && distCovered < 1f)
				{
					hearth3.transform.position = new Vector3(curveX.Evaluate(distCovered - 0.4f), curveY.Evaluate(distCovered - 0.4f), 0);
				}
				if (distCovered > 0.6f && distCovered < 1.2f)
				{
					hearth4.transform.position = new Vector3(curveX.Evaluate(distCovered - 0.6f), curveY.Evaluate(distCovered - 0.6f), 0);
				}
				if (distCovered > 0.8f && distCovered < 1.4f)
				{
					hearth5.transform.position = new Vector3(curveX.Evaluate(distCovered - 0.8f), curveY.Evaluate(distCovered - 0.8f), 0);
				}

				yield return new WaitForEndOfFrame();
			}

			Destroy(hearth2);
			Destroy(hearth1);
			Destroy(hearth3);
			Destroy(hearth4);
			Destroy(hearth5);
		}

		else if (lifeCount == 99)
		{
			// Count 99 uses the separate HeartIconUnlimited prefab and a single 0.6 s flight.
			GameObject hearth5 = Instantiate(Resources.Load("Prefabs/HeartIconUnlimited")) as GameObject;
			hearth5.transform.position = unlimitedlife.transform.position;

			float startTime = Time.time;
			float distCovered = 0;

			Vector3 hearth_destination = new Vector3(lifeBar.transform.position.x, lifeBar.transform.position.y, 0);

			AnimationCurve curveX = new AnimationCurve(new Keyframe(0, unlimitedlife.transform.position.x), new Keyframe(0.5f, hearth_destination.x));
			AnimationCurve curveY = new AnimationCurve(new Keyframe(0, unlimitedlife.transform.position.y), new Keyframe(0.5f, hearth_destination.y));

			while (distCovered < 0.6f)
			{
				distCovered = (Time.time - startTime);
				hearth5.transform.position = new Vector3(curveX.Evaluate(distCovered), curveY.Evaluate(distCovered), 0);
				yield return new WaitForEndOfFrame();
			}

			Destroy(hearth5);
		}

		// Runs for every lifeCount, including ones with no animation. Canvas must be active for
		// GameObject.Find.
		GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.SetActive(false);

		yield return new WaitForSeconds(0.1f);
	}

	/// <summary>
	/// Shows dailyMask, then runs one reward animation chosen by an exact, case-sensitive
	/// rewardType ("Star", "Fireball" or "Colorball"). Finally it hides the mask and asks
	/// DailyRewardsInterface.instance to refresh. Any other string only toggles the mask and
	/// refreshes.
	/// </summary>
	public IEnumerator DailyReward(string rewardType, int count)
	{
		dailyMask.SetActive(true);
		if (rewardType == "Star")
		{
			GameObject dailyRewardGameObject = dailyStar;
			dailyRewardGameObject.transform.position = dailyMask.transform.position;
			dailyRewardGameObject.SetActive(true);
			// Only the star shows the count; the fireball and colorball branches ignore it.
			dailyRewardGameObject.transform.Find("Count").GetComponent<Text>().text = "+" + count.ToString();

			// Hold at the mask position before the star flies to starBar.
			yield return new WaitForSeconds(1f);

			float startTime_ = Time.time;
			float distCovered_ = (Time.time - startTime_);

			Vector3 star_destination_ = new Vector3(starBar.transform.position.x, starBar.transform.position.y, 0);

			AnimationCurve curveX_star = new AnimationCurve(new Keyframe(0, dailyRewardGameObject.transform.position.x), new Keyframe(0.5f, star_destination_.x));
			AnimationCurve curveY_star = new AnimationCurve(new Keyframe(0, dailyRewardGameObject.transform.position.y), new Keyframe(0.5f, star_destination_.y));

			while (distCovered_ < 0.6f)
			{
				distCovered_ = (Time.time - startTime_);
				dailyRewardGameObject.transform.position = new Vector3(curveX_star.Evaluate(distCovered_), curveY_star.Evaluate(distCovered_), 0);
				yield return new WaitForEndOfFrame();
			}

			dailyRewardGameObject.SetActive(false);
		}
		else if (rewardType == "Fireball")
		{
			GameObject dailyRewardGameObject = dailyFireball;
			dailyRewardGameObject.transform.position = dailyMask.transform.position;
			dailyRewardGameObject.SetActive(true);

			float startTime_ = Time.time;
			float distCovered_ = 0;

			// The fireball appears at the mask for one second without moving, then hides.
			while (distCovered_ < 1)
			{
				distCovered_ = (Time.time - startTime_);
				yield return new WaitForEndOfFrame();
			}

			dailyRewardGameObject.SetActive(false);
		}
		else if (rewardType == "Colorball")
		{
			GameObject dailyRewardGameObject = dailyColorball;
			dailyRewardGameObject.transform.position = dailyMask.transform.position;
			dailyRewardGameObject.SetActive(true);

			float startTime_ = Time.time;
			float distCovered_ = (Time.time - startTime_);

			// Same one-second in-place display for the colorball.
			while (distCovered_ < 1f)
			{
				distCovered_ = (Time.time - startTime_);
				yield return new WaitForEndOfFrame();
			}

			dailyRewardGameObject.SetActive(false);
		}

		dailyMask.SetActive(false);
		// The UI refresh happens after every branch, so DailyRewardsInterface.instance must be set
		// even for an unknown rewardType.
		DailyRewardsInterface.instance.UpdateUI();

		yield return new WaitForSeconds(0.1f);
	}

	/// <summary>
	/// Flies a spinning copy of the inoutstar prefab from the given star object to starBar, inside
	/// MenuComplete, then destroys it.
	/// </summary>
	public IEnumerator gameWin(GameObject star)
	{

		GameObject win_star = Instantiate(Resources.Load("Prefabs/inoutstar")) as GameObject; //star
		// Parented under Canvas/MenuComplete, so the copy draws with that menu. Its position is
		// set to the star's world position right after, whatever offset parenting kept.
		win_star.transform.SetParent(GameObject.Find("Canvas").transform.Find("MenuComplete").transform);
		// Scaled to 0.4 in x and y relative to the new parent.
		win_star.transform.localScale = new Vector3(0.4f, 0.4f, 1);
		win_star.transform.position = star.transform.position;
		win_star.SetActive(true);

		float startTime = Time.time;
		float distCovered = (Time.time - startTime);
		Vector3 star_destination = new Vector3(starBar.transform.position.x, starBar.transform.position.y, 0);

		AnimationCurve curveX = new AnimationCurve(new Keyframe(0, win_star.transform.position.x), new Keyframe(0.5f, star_destination.x));
		AnimationCurve curveY = new AnimationCurve(new Keyframe(0, win_star.transform.position.y), new Keyframe(0.5f, star_destination.y));

		// A 0.5 s curve with the loop running to 0.6 s, so the star rests on the bar for the final
		// frames before it is destroyed.
		while (distCovered < 0.6f)
		{
			distCovered = (Time.time - startTime);
			win_star.transform.position = new Vector3(curveX.Evaluate(distCovered), curveY.Evaluate(distCovered), 0);
			win_star.transform.Rotate(Vector3.back * 5f);
			yield return new WaitForEndOfFrame();
		}

		Destroy(win_star);

		yield return new WaitForSeconds(0.1f);

	}

	/// <summary>
	/// Plays the scale clip on the panel item for each positive kind, one second apart. It then
	/// hides RewardMenuGift and starts AnimationShow with the same counts.
	/// </summary>
	public IEnumerator rewardedGameWin(int star, int life, int fireball, int colorball)
	{
		if (star > 0)
		{
			// Animation.Play needs a clip with this exact name on rewardStar's Animation
			// component; otherwise it plays nothing.
			rewardStar.GetComponent<Animation>().Play("ScaleAnim1.4Scale");
			yield return new WaitForSeconds(1f);
		}

		if (life > 0)
		{
			rewardLife.GetComponent<Animation>().Play("ScaleAnim1.4Scale");
			yield return new WaitForSeconds(1f);
		}

		if (fireball > 0)
		{
			rewardFireball.GetComponent<Animation>().Play("ScaleAnim1.4Scale");
			yield return new WaitForSeconds(1f);
		}

		if (colorball > 0)
		{
			rewardColorball.GetComponent<Animation>().Play("ScaleAnim1.4Scale");
			yield return new WaitForSeconds(1f);
		}

		// Hidden before AnimationShow starts; AnimationShow can still find it inactive through
		// Transform.Find in the "mapReward" scene.
		GameObject.Find("Canvas").transform.Find("RewardMenuGift").gameObject.SetActive(false);

		// Started rather than yielded on, so this coroutine ends about 0.1 s later while
		// AnimationShow keeps running on its own.
		StartCoroutine(AnimationShow(star, life, fireball, colorball));

		yield return new WaitForSeconds(0.1f);
	}

	/// <summary>
	/// Flies one spinning heart from the given object's position to lifeBar and destroys it. No
	/// life is added here.
	/// </summary>
	public IEnumerator FBLife(GameObject recieve)
	{
		Vector3 hearth_destination = new Vector3(lifeBar.transform.position.x, lifeBar.transform.position.y, 0);
		GameObject hearth = Instantiate(Resources.Load("Prefabs/HeartIcon1")) as GameObject;
		hearth.transform.position = recieve.transform.position;

		// Keyed from the heart's position, which was just copied from recieve, so the flight
		// starts exactly there.
		AnimationCurve curveX = new AnimationCurve(new Keyframe(0, hearth.transform.position.x), new Keyframe(0.5f, hearth_destination.x));
		AnimationCurve curveY = new AnimationCurve(new Keyframe(0, hearth.transform.position.y), new Keyframe(0.5f, hearth_destination.y));

		float startTime = Time.time;
		Vector3 startingPos = hearth.transform.position;
		float distCovered = (Time.time - startTime);

		while (distCovered < 0.6f)
		{
			distCovered = (Time.time - startTime);
			hearth.transform.position = new Vector3(curveX.Evaluate(distCovered), curveY.Evaluate(distCovered), 0);
			hearth.transform.Rotate(Vector3.back * 5f);
			yield return new WaitForEndOfFrame();
		}

		Destroy(hearth);

		yield return new WaitForSeconds(0.1f);
	}

	/// <summary>
	/// Shows one booster badge at the camera centre for one second, chosen by an exact boostType of
	/// "+5", "Fireball" or "Colorball". Any other value only waits 0.1 s.
	/// </summary>
	public IEnumerator boosterBuy(string boostType)
	{
		if (boostType == "+5")
		{
			GameObject five = plusFive;
			five.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, 0);
			five.SetActive(true);

			float startTime = Time.time;
			float distCovered = (Time.time - startTime);

			// Frame loop on scaled time, so the badge stays visible while timeScale is 0.
			while (distCovered < 1)
			{
				distCovered = (Time.time - startTime);
				yield return new WaitForEndOfFrame();
			}
			five.SetActive(false);
		}

		else if (boostType == "Fireball")
		{
			GameObject fireball = fireballGame;
			fireball.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, 0);
			fireball.SetActive(true);

			float startTime = Time.time;
			float distCovered = (Time.time - startTime);

			while (distCovered < 1)
			{
				distCovered = (Time.time - startTime);
				yield return new WaitForEndOfFrame();
			}
			fireball.SetActive(false);
		}

		else if (boostType == "Colorball")
		{
			GameObject colorball = colorballGame;
			colorball.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, 0);
			colorball.SetActive(true);

			float startTime = Time.time;
			float distCovered = (Time.time - startTime);

			while (distCovered < 1)
			{
				distCovered = (Time.time - startTime);
				yield return new WaitForEndOfFrame();
			}
			colorball.SetActive(false);
		}

		// A short final wait that runs for every boostType, including ones with no badge.
		yield return new WaitForSeconds(0.1f);
	}
}
