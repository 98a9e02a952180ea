/*
 * Rotates one promotion icon through slots 1 to 6 every twelve seconds while ads are not removed
 * and CanshowPromotionIcons is "YES". ChangeIcon advances the shared currentIcon and, if that
 * slot's Dialog store URL equals AdsIds.appId, downloads Image7Url instead of the slot's own
 * image. downloadImg then swaps the result into the cached Image's overrideSprite.
 */
using UnityEngine;
using System.IO;
using System.Collections;
using UnityEngine.UI;
using sp;

public class MoreGamesForMenu : MonoBehaviour
{
    /// <summary>
    /// Static, so all instances share the slot; it starts at 0 and runs 1 to 6, wrapping from 6
    /// back to 1.
    /// </summary>
    static int currentIcon = 0;
    float changeIconTimer = 12;
    float timer = 0;

    public GameObject promotionImage;
    Image render;
    bool same = false;

    WWW www;

    void Awake()
    {

    }

    void OnEnable()
    {
        if (PlayerPrefs.GetInt("RemoveAds") != 1)
        {
            // render must be cached before ChangeIcon, because downloadImg writes to it.
            render = promotionImage.GetComponent<Image>();
            ChangeIcon();
        }
    }

    void Update()
    {
        if (PlayerPrefs.GetInt("RemoveAds") != 1)
        {
            timer += Time.deltaTime;
            if (timer >= changeIconTimer)
            {
                timer = 0;
                ChangeIcon();
            }
        }
    }

    void ChangeIcon()
    {
        if (PlayerPrefs.GetString("CanshowPromotionIcons") == "YES" && PlayerPrefs.GetInt("RemoveAds") != 1)
        {
            // Reset for each slot, so a match only affects the current one.
            same = false;
            if (currentIcon < 6)
            {
                currentIcon++;
            }
            else
            {
                currentIcon = 1;
            }

            // Example: slot 3 compares the value under "Dialog3BannerStoreUrl" with this app's id.
            if (PlayerPrefs.GetString("Dialog" + currentIcon + "BannerStoreUrl") == AdsIds.appId)
            {
                same = true;
                Debug.Log("Caught Same");
            }

            if (!same)
            {
                StartCoroutine(downloadImg(PlayerPrefs.GetString("Image" + currentIcon + "Url")));
            }
            else
            {
                Debug.Log("Get Image 7");
                // Slot 7 stands in for a slot that points at this app, so that slot's image is not
                // shown.
                StartCoroutine(downloadImg(PlayerPrefs.GetString("Image7Url")));
            }
        }
    }

    IEnumerator downloadImg(string url)
    {
        if (PlayerPrefs.GetInt("RemoveAds") != 1)
        {
            Texture2D texture = new Texture2D(1, 1);
            // Suspends on the download, then loads it into the 1×1 texture, which is resized to
            // fit.
            WWW www = new WWW(url);
            yield return www;
            www.LoadImageIntoTexture(texture);
            www.Dispose();
            Sprite image = Sprite.Create(texture, new UnityEngine.Rect(0.0f, 0.0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            // overrideSprite reads the Image's own sprite until a download is shown, so only the
            // icon downloaded before is released, with its texture.
            if (render.overrideSprite != render.sprite)
            {
                Destroy(render.overrideSprite.texture);
                Destroy(render.overrideSprite);
            }
            render.overrideSprite = image;
        }
    }
}
