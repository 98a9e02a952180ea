/*
 * Rotates a promotion banner between two slots while ads are not removed, reading store and image
 * URLs from PlayerPrefs keys built as prefix + slot number + suffix. OnEnable, and then a
 * ten-second timer in Update, call ChangeIcon, which advances the shared currentBanner, has Links
 * find any slot whose store URL equals AdsIds.appId, and has DownloadImage pick the image keys for
 * ResolutionTypeName. downloadImg fetches each image with WWW and swaps it into the target Image.
 * Clicked opens the store URL of currentBanner, which DownloadImage may have moved to the other
 * slot.
 */
using UnityEngine;
using System.IO;
using System.Collections;
using UnityEngine.UI;
using sp;

public class MoreGamesBanner : MonoBehaviour
{
    float changeIconTimer = 10;
    /// <summary>
    /// Read from SwapBanners in OnEnable; only "YES" turns on the counting that switches
    /// CanShowPromotionBanner.
    /// </summary>
    string swapable = "NO";
    /// <summary>
    /// Static, so every instance shares one slot; it starts at 0 and the first ChangeIcon makes it
    /// 1.
    /// </summary>
    static int currentBanner = 0;
    public ResolutionType ResolutionTypeName;
    /// <summary>
    /// Holds the slot whose Banner store URL equals AdsIds.appId; Links only writes it on a match,
    /// so it keeps its value until a later match.
    /// </summary>
    int sameNumber = 0;
    int count = 0;
    float timer = 0;
    bool same = false;

    public Image bottomBannerImage;
    public Image dialogBannerImage;

    WWW www;

    void Awake()
    {
    }

    void OnEnable()
    {
        if (PlayerPrefs.GetInt("RemoveAds") != 1)
        {
            swapable = PlayerPrefs.GetString("SwapBanners");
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
        if (PlayerPrefs.GetInt("RemoveAds") != 1 && PlayerPrefs.GetString("CanShowPromotionBanner") == "YES")
        {
            if (swapable == "YES")
            {
                count++;
                // SendMessage calls CheckNow by name on the Check Links object after the flag is
                // switched.
                if (count == 5)
                {
                    PlayerPrefs.SetString("CanShowPromotionBanner", "NO");
                    GameObject.Find("Check Links").GetComponent<CheckLink>().SendMessage("CheckNow");
                }
                if (count == 10)
                {
                    PlayerPrefs.SetString("CanShowPromotionBanner", "YES");
                    count = 0;
                    GameObject.Find("Check Links").GetComponent<CheckLink>().SendMessage("CheckNow");
                }
            }
            // Slots run 1, 2, 1, 2…: from 2 it wraps to 1, never back to 0.
            if (currentBanner < 2)
            {
                currentBanner++;
            }
            else
            {
                currentBanner = 1;
            }
            // Checks Banner1StoreUrl and Banner2StoreUrl; if both match, slot 2 wins because the
            // loop runs upward.
            Links("Banner", 2, "StoreUrl");
            switch (ResolutionTypeName)
            {
                case ResolutionType.Portrait:
                    {
                        DownloadImage("PortraitBottomBanner", "ImageUrl", bottomBannerImage);
                        DownloadImage("PortraitDialgueBanner", "ImageUrl", dialogBannerImage);
                        break;
                    }
                case ResolutionType.LandScape:
                    {
                        // Landscape reads one key for both Images, so they show the same banner.
                        DownloadImage("LandScapeBanner", "ImageUrl", bottomBannerImage);
                        DownloadImage("LandScapeBanner", "ImageUrl", dialogBannerImage);
                        break;
                    }
            }
        }
    }

    public void Clicked()
    {
        // Example: with currentBanner 2 this opens the URL stored under "Banner2StoreUrl".
        Application.OpenURL(PlayerPrefs.GetString("Banner" + currentBanner + "StoreUrl"));
    }

    void DownloadImage(string before, string after, Image img)
    {
        if (PlayerPrefs.GetInt("RemoveAds") != 1)
        {
            string name;
            // A slot matching this app is never shown: sameNumber 1 forces slot 2, e.g. key
            // "PortraitBottomBanner2ImageUrl", and sets currentBanner so Clicked opens the shown
            // banner.
            if (sameNumber == 1)
            {
                name = before + 2 + after;
                currentBanner = 2;
            }
            else if (sameNumber == 2)
            {
                name = before + 1 + after;
                currentBanner = 1;
            }
            else
            {
                name = before + currentBanner + after;
            }

            // The built key is replaced by the URL stored under it.
            name = PlayerPrefs.GetString(name);

            StartCoroutine(downloadImg(name, img));
        }
    }

    void Links(string before, int count, string after)
    {
        if (PlayerPrefs.GetInt("RemoveAds") != 1)
        {
            for (int i = 1; i <= count; i++)
            {
                if (PlayerPrefs.GetString(before + i + after) == AdsIds.appId)
                {
                    sameNumber = i;
                }
            }
        }
    }

    IEnumerator downloadImg(string url, Image img)
    {
        if (PlayerPrefs.GetInt("RemoveAds") != 1)
        {
            // The 1×1 texture is a placeholder; LoadImageIntoTexture resizes it to the downloaded
            // image.
            Texture2D texture = new Texture2D(1, 1);
            WWW www = new WWW(url);
            // Suspends until the download finishes.
            yield return www;
            www.LoadImageIntoTexture(texture);
            www.Dispose();
            // The sprite covers the whole texture with its pivot at the centre.
            Sprite image = Sprite.Create(texture, new UnityEngine.Rect(0.0f, 0.0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            // overrideSprite reads the Image's own sprite until a download is shown, so only the
            // banner downloaded before is released, with its texture.
            if (img.overrideSprite != img.sprite)
            {
                Destroy(img.overrideSprite.texture);
                Destroy(img.overrideSprite);
            }
            // overrideSprite is drawn instead of sprite, leaving the Image's own sprite untouched.
            img.overrideSprite = image;
        }
    }
}
