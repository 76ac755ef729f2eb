// Stand-in for the mobile ad service (namespace GoogleMobileAds.Api): no network, nothing paid, no ad
// drawn. The banner prints a line on LoadAd, Show and Hide; an interstitial is loaded after LoadAd until
// Destroy or Show, which prints a line.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public enum AdSize { Banner }
    public enum AdPosition { Bottom }

    public class BannerView
    {
        readonly AdSize tamaño;
        readonly AdPosition posicion;
        public bool visible { get; private set; }

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            tamaño = adSize;
            posicion = position;
        }
        public void LoadAd(AdRequest request)
        {
            visible = true;
            Host.Imprimir($"banner: loaded, {tamaño} shown at {posicion}");
        }
        public void Show()
        {
            visible = true;
            Host.Imprimir("banner: shown");
        }
        public void Hide()
        {
            visible = false;
            Host.Imprimir("banner: hidden");
        }
    }

    public class InterstitialAd
    {
        bool cargado;

        public InterstitialAd(string adUnitId)
        {
        }
        public void LoadAd(AdRequest request) => cargado = true;
        public bool IsLoaded() => cargado;
        public void Destroy() => cargado = false;
        public void Show()
        {
            cargado = false;
            Host.Imprimir("interstitial: shown");
        }
    }
}
