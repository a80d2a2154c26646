/*
 * Shows a level's score, best score, target text, per-star score thresholds and three star or
 * medal sprites. SetLevelConfig is the entry point and fills every label in one pass. Without
 * animation it paints the final sprites at once. With animation it shows a zero score and dimmed
 * sprites, and stores how many stars the current score earns; StartAnimation later tweens the
 * score and animates stars one by one, each starting from the previous one's completion callback.
 * Static helpers let other code set a star-count sprite or threshold labels without an instance.
 */
using System.Collections.Generic;
using CommonGui;
using CommonLogic.Assets;
using UnityEngine;

[ExecuteInEditMode]
public class StarsWidget : MonoBehaviour
{
	public UILabel scoreLabel;
	public UILabel nextTargetLabel;
	public UILabel scoreBestLabel;
	public UISprite star1;
	public UISprite star2;
	public UISprite star3;
	public UISprite starIcon;
	public UILabel star1label;
	public UILabel star2label;
	public UILabel star3label;
	public bool medals;
	public bool timeScore;
	public bool formatScore;
	public bool formatStarScore;

    private const string StarMap0 = "star-map-0";
    private const string StarMap1 = "star-map-1";
    private const string StarMap2 = "star-map-2";
    private const string StarMap3 = "star-map-3";

    /// <summary>
    /// Best star count from the earlier score; GotStar compares against it.
    /// </summary>
    LevelConfigAbstract currentLevel;
	int gotMaxStars;
	int currentScore;
	/// <summary>
	/// Number of stars that the current score earns; animation plays stars 1 through this number.
	/// </summary>
	int newAnimatedStarsCount;
	const float StarAnimTime = 0.4f;
    /// <summary>
    /// Index 0 holds a placeholder so that star numbers 1 to 3 can index the list directly.
    /// </summary>
    List<GameObject> stars = new List<GameObject>();
    List<Vector3> starPos = new List<Vector3>();
    const float PosTween = 20;
	const float SizeTween = 50;

	public void SetLevelConfig(LevelConfigAbstract newcurrentLevel, int newCurrentScore = 0, bool animation = false)
	{
		currentLevel = newcurrentLevel;
		currentScore = newCurrentScore;
        int levelScores = 0;
        // During or after a game, the score the game logic held before this run counts as the
        // best; otherwise the saved progress is read.
        if (The.gameLogicAbstract != null)
        {
            levelScores = (int)The.gameLogicAbstract.oldScores;
        }
        else
        {
            levelScores = ProgressLogic.GetLevelScores(this.currentLevel.levelParameters.campaign, this.currentLevel.levelParameters.index);
        }

        gotMaxStars = ProgressLogic.GetStars(currentLevel, levelScores);
		// Stars for the score just passed in, used only by the animated path.
		int newStars = ProgressLogic.GetStars(currentLevel, currentScore);

        if (this.starIcon != null)
        {
            SetStarCount(currentLevel, this.starIcon);
        }

        SetCurrentTarget();

        SetBestScore(levelScores);

        SetStarsLabels(this.currentLevel, star1label, star2label, star3label, timeScore, formatStarScore);

        if (animation)
        {
            // The animated path starts from an empty score and dimmed stars; StartAnimation must
            // be called afterwards to reveal them.
            SetCurrentScore(0);
            SetStarsPassive();
            SetStars(newStars, gotMaxStars);
        }
        else
        {
            SetCurrentScore(currentScore);
            SetStarsActive();
        }
	}

    /// <summary>
    /// Picks one of four summary sprites by comparing the saved score with the three thresholds
    /// from the top down: with thresholds 100, 200 and 300, a score of 250 gives star-map-2. A null
    /// level gives star-map-0.
    /// </summary>
    public static void SetStarCount(LevelConfigAbstract currentLevel, UISprite stars)
    {
        if (currentLevel != null)
        {
            int levelScores = ProgressLogic.GetLevelScores(currentLevel.levelParameters.campaign, currentLevel.levelParameters.index);
            // A stored score above 2 but below the first threshold on a completed level is raised
            // to exactly that threshold, which yields one star.
            if (levelScores > 2 && levelScores < currentLevel.GetNeededScoreFor(1) && The.progress != null && ProgressLogic.IsLevelCompleted(currentLevel))
            {
                //was a bug and stars was not updated, so if user already has more than 2 stars, but bellow first star boundary, we give him all missing stars
                levelScores = currentLevel.GetNeededScoreFor(1);
            }

            if (levelScores >= currentLevel.GetNeededScoreFor(1))
            {
                if (levelScores >= currentLevel.GetNeededScoreFor(2))
                {
                    if (levelScores >= currentLevel.GetNeededScoreFor(3))
                    {
                        stars.spriteName = StarMap3;
                    }
                    else
                    {
                        stars.spriteName = StarMap2;
                    }
                }
                else
                {
                    stars.spriteName = StarMap1;
                }
            }
            else
            {
                stars.spriteName = StarMap0;
            }
        }
        else
        {
            stars.spriteName = StarMap0;
        }
    }


    /// <summary>
    /// Each label is optional; a null label is skipped.
    /// </summary>
    public static void SetStarsLabels(LevelConfigAbstract currentLevel, UILabel star1Label = null, UILabel star2Label = null, UILabel star3Label = null, bool timeScore = false, bool formatStarScore = false)
    {
        if (star1Label != null)
        {
            star1Label.text = GetScoreTextByStars(currentLevel, 1, timeScore, formatStarScore);
        }

        if (star2Label != null)
        {
            star2Label.text = GetScoreTextByStars(currentLevel, 2, timeScore, formatStarScore);
        }

        if (star3Label != null)
        {
            star3Label.text = GetScoreTextByStars(currentLevel, 3, timeScore, formatStarScore);
        }
    }

    private static string GetScoreTextByStars(LevelConfigAbstract currentLevel, int stars, bool timeScore, bool formatStarScore)
    {
        int score = currentLevel.GetNeededScoreFor(stars);
        if (timeScore)
        {
            // In time mode, star 1 shows a raw score of 0, which GetScore turns into the full time
            // limit; stars 2 and 3 show their thresholds converted in the same way.
            int newScore = stars == 1 ? 0 : score;
            return GetScoreText(currentLevel, newScore, true, formatStarScore);
        }
        else
        {
            if (formatStarScore)
            {
                // The key is built from the star number, for example "ScoreStarFormat2" for star
                // 2, with the threshold as {0}.
                return string.Format(Localization.Get("ScoreStarFormat" + stars), score);
            }
            else
            {
                return score.ToString();
            }
        }
    }

    private static string GetScoreText(LevelConfigAbstract currentLevel, int score, bool timeScore, bool formatScore)
    {
        score = GetScore(currentLevel, score, timeScore);
        string textScore = string.Empty;

        if (timeScore)
        {
            // Shows seconds as minutes and seconds: 125 becomes "2:05". score / 60 is integer
            // division, so Floor has no further effect.
            textScore = string.Format("{0:0}:{1:00}", Mathf.Floor(score / 60), score % 60);
        }
        else
        {
            textScore = score.ToString();
        }

        if (formatScore)
        {
            // The optional localized wrapper takes the finished text as {0}.
            return string.Format(Localization.Get("YourScoreFormat"), textScore);
        }
        return textScore;
    }

    /// <summary>
    /// Example: with a 90-second limit, a raw score of 30 is shown as 60.
    /// </summary>
    public static int GetScore(LevelConfigAbstract currentLevel, int score, bool timeScore)
    {
        //if time mode we return differences from timeLimit for being shown as score
        return timeScore ? currentLevel.GetTimeLimit() - score : score;
    }

    private bool GotStar(int starNumber)
    {
        return gotMaxStars >= starNumber;
    }

    /// <summary>
    /// Medals go bronze, silver and gold for stars 1, 2 and 3; any other number keeps the bronze
    /// default.
    /// </summary>
    void SetStarActiveAfterAnimation(UISprite star, int starNumber)
    {
        if (medals)
        {
            string spriteName = "medal-bronze";
            switch (starNumber)
            {
                case 1:
                    spriteName = "medal-bronze";
                    break;
                case 2:
                    spriteName = "medal-silver";
                    break;
                case 3:
                    spriteName = "medal-gold";
                    break;
            }
            SetSpriteColor(star, Color.white, spriteName);
        }
        else
        {
            SetSpriteColor(star, Color.white, "star");
        }
    }

    /// <summary>
    /// Only star1 is null-checked here; a missing star2 or star3 is logged by SetSpriteColor
    /// instead.
    /// </summary>
    void SetStarsPassive()
    {
        if (star1 == null)
        {
            Debug.Log("No stars in widget!");
            return;
        }
        UIAtlas atlas = star1.atlas;
        if (medals)// if this is medal widget
        {
            // Both colors use StarAnimTime, 0.4, as their alpha, so earned stars appear at reduced
            // opacity before the animation and unearned stars as dim black.
            Color atlasColorTransparent = new Color(0, 0, 0, StarAnimTime);
            Color atlasColorFilled = new Color(1, 1, 1, StarAnimTime);
            SetSpriteColor(star1, GotStar(1) ? atlasColorFilled : atlasColorTransparent, "medal-bronze");
            SetSpriteColor(star2, GotStar(2) ? atlasColorFilled : atlasColorTransparent, "medal-silver");
            SetSpriteColor(star3, GotStar(3) ? atlasColorFilled : atlasColorTransparent, "medal-gold");
        }
        else //if this is star widget
        {
            Color atlasColorTransparent = new Color(0, 0, 0, StarAnimTime);
            Color atlasColorFilled = new Color(1, 1, 1, StarAnimTime);

            if (atlas == null)
            {
                Debug.LogError("No atlas found!!", gameObject);
            }
            else
            {
                // Pressed and disabled sprites are used only when the atlas has both; otherwise
                // the plain star sprite is tinted.
                if (atlas.GetSprite("star__disabled") != null && atlas.GetSprite("star__pressed") != null)
                {
                    SetSpriteColor(star1, Color.white, GotStar(1) ? "star__pressed" : "star__disabled");
                    SetSpriteColor(star2, Color.white, GotStar(2) ? "star__pressed" : "star__disabled");
                    SetSpriteColor(star3, Color.white, GotStar(3) ? "star__pressed" : "star__disabled");
                }
                else
                {
                    SetSpriteColor(star1, GotStar(1) ? atlasColorFilled : atlasColorTransparent, "star");
                    SetSpriteColor(star2, GotStar(2) ? atlasColorFilled : atlasColorTransparent, "star");
                    SetSpriteColor(star3, GotStar(3) ? atlasColorFilled : atlasColorTransparent, "star");
                }
            }
        }
    }

    /// <summary>
    /// Final, non-animated look: earned stars get full white, and unearned ones get the disabled
    /// sprite when the atlas has it or else the dim tint. It needs all three sprites to be set.
    /// </summary>
    void SetStarsActive()
	{
		if (star1 == null || star2 == null || star3 == null)
        {
            return;
        }
        Color atlasColorTransparent = new Color(0, 0, 0, StarAnimTime);
		Color atlasColorFilled = Color.white;

		UIAtlas atlas = star1.atlas;
        // this is medal widget
        if (medals)
        {
            SetSpriteColor(star1, GotStar(1) ? atlasColorFilled : atlasColorTransparent, "medal-bronze");
            SetSpriteColor(star2, GotStar(2) ? atlasColorFilled : atlasColorTransparent, "medal-silver");
            SetSpriteColor(star3, GotStar(3) ? atlasColorFilled : atlasColorTransparent, "medal-gold");
        }
        else if(atlas.GetSprite("star__disabled") != null) //if this is star widget
        {
            SetSpriteColor(star1, Color.white, GotStar(1) ? "star" : "star__disabled");
            SetSpriteColor(star2, Color.white, GotStar(2) ? "star" : "star__disabled");
            SetSpriteColor(star3, Color.white, GotStar(3) ? "star" : "star__disabled");
        }
        else
        {
            SetSpriteColor(star1, GotStar(1) ? atlasColorFilled : atlasColorTransparent, "star");
            SetSpriteColor(star2, GotStar(2) ? atlasColorFilled : atlasColorTransparent, "star");
            SetSpriteColor(star3, GotStar(3) ? atlasColorFilled : atlasColorTransparent, "star");
        }


	}

    /// <summary>
    /// A null sprite is logged instead of throwing, so widgets with fewer sprites still work.
    /// </summary>
    static void SetSpriteColor(UISprite sprite, Color spriteColor, string spriteName)
    {
        if (sprite != null)
        {
            sprite.spriteName = spriteName;
            sprite.color = spriteColor;
        }
        else
        {
            Debug.Log("No star found for: " + spriteName); ;
        }
    }

    void SetCurrentTarget()
    {
        if (nextTargetLabel != null)
        {
            nextTargetLabel.text = currentLevel.GetTargetText();
        }
    }

    public void SetCurrentScore(int score, bool setAnimation = false)
    {
        if (scoreLabel != null)
        {
            if (setAnimation)
            {
                // The tween runs for one second from 0 to the displayed value; in time mode that
                // value is the remaining time, not the raw score.
                var anim = TweenLabelText.Begin(scoreLabel.gameObject, 1.0f, GetScore(currentLevel, score, timeScore));
                if (formatScore)
                {
                    anim.format = Localization.Get("YourScoreFormat");
                }
                anim.from = 0;
                anim.seconds = timeScore;
            }
            else
            {
                scoreLabel.text = GetScoreText(currentLevel, score, timeScore, formatScore);
            }
        }
    }

    public void SetBestScore(int levelScores)
    {
        if (scoreBestLabel != null)
        {
            // A best score of 0 or less hides the label; the best score text is never wrapped in
            // YourScoreFormat.
            if (levelScores > 0)
            {
                scoreBestLabel.text = string.Format(Localization.Get("YourScoreBest"), GetScoreText(currentLevel, levelScores, timeScore, false));
                NGUITools.SetActive(scoreBestLabel.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(scoreBestLabel.gameObject, false);
                scoreBestLabel.text = string.Empty;
            }
        }
    }



    /// <summary>
    /// Replaces the global game logic and level with random test data before running the animated
    /// path, so it changes shared state outside this widget.
    /// </summary>
    public void StartTestAnimation()
    {
        Debug.Log("StartTestAnimation");
        The.gameLogicAbstract = GuiTestUtils.GenerateRandomGameLogic();
        The.levelAbstract = GuiTestUtils.GetDevLevel();
        SetLevelConfig(The.levelAbstract, (int)The.gameLogicAbstract.score, true);        
    }

    /// <summary>
    /// Builds the lookup lists once; it needs all three star sprites, and later calls reuse the
    /// cached lists.
    /// </summary>
    void PrepareAnimation()
    {
        if (stars.Count == 0)
        {
            //make sure we can access 1-3
            stars = new List<GameObject>() { null, star1.gameObject, star2.gameObject, star3.gameObject };
        }
        if (starPos.Count == 0)
        {
            starPos = new List<Vector3>() { Vector3.zero, star1.transform.localPosition, star2.transform.localPosition, star3.transform.localPosition };
        }
    }

    public void StartAnimation()
    {
        // PrepareAnimation must run before the star chain, because AnimateStar indexes the stars
        // list and returns early while it is empty.
        SetCurrentScore(currentScore, true);
        Debug.Log("Start animation");
        PrepareAnimation();
        StartStarsAnimation();
    }

    public void SetStars(int newStarCount, int maxStarCount)
    {
        // maxStarCount is only logged; only newStarCount is stored for the animation.
        Debug.Log("New stars: " + newStarCount + " - old = " + maxStarCount);
        newAnimatedStarsCount = newStarCount;
    }

    /// <summary>
    /// The chain always starts at star 1, so every star the current score earns is animated,
    /// including ones earned in earlier runs.
    /// </summary>
    internal void StartStarsAnimation()
    {
        if (newAnimatedStarsCount > 0)
        {
            AnimateStar(1);
        }
    }

    void AnimateStarOnPlace(int currentStar)
    {
        Debug.Log("Got star:" + currentStar);
        // Star 0 and numbers beyond the list are ignored.
        if (currentStar > 0)
        {
            if (stars.Count <= currentStar)
            {
                Debug.Log("Not animating star:" + currentStar);
                return;
            }
            UISprite currentImage = stars[currentStar].GetComponent<UISprite>();
            SetStarActiveAfterAnimation(currentImage, currentStar);
            GuiSettings.SpawnStarParticles(currentImage.gameObject);
            UIUtils.AnimateGhost(currentImage.gameObject);
        }
    }
    /// <summary>
    /// Each star's tween completion activates that star, then starts the next one while the number
    /// is below newAnimatedStarsCount: with 2, star 1 animates, then star 2, then the chain stops.
    /// </summary>
    void AnimateStar(int starNumb)
    {
        if (stars.Count <= starNumb)
        {
            Debug.Log("Not animating star:" + starNumb);
            return;
        }
        GameObject star = stars[starNumb];
        UIUtils.AnimateGhostBack(star, SizeTween, PosTween, StarAnimTime, () =>
        {
            AnimateStarOnPlace(starNumb);
            if (starNumb < newAnimatedStarsCount)
                AnimateStar(starNumb + 1);
        });
    }
}
