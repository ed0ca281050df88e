/*
 * Checks the editor marker components and the ad button scripts by sending them OnDrawGizmos and
 * OnMouseDown, as the engine would, then reading what the host and the ad components recorded.
 */
using UnityEngine;
using Xunit;

public class OtrosTests : Juego
{
	[Fact]
	public void LasMarcasDelEditorDibujanSuIcono()
	{
		Component[] marcas =
		{
			Objeto("A", "Untagged", 1, 2).AddComponent<GuizmoAtencion>(), Objeto("R", "Untagged", 3).AddComponent<Respawn>(),
			Objeto("I", "Untagged", 4).AddComponent<MTInicio>(), Objeto("F", "Untagged", 5).AddComponent<MTFinal>(),
			Objeto("IS", "Untagged", 6).AddComponent<MTInicioSeguro>(), Objeto("FS", "Untagged", 7).AddComponent<MTFinalSeguro>(),
		};
		// Icons are recorded in sending order, each at its object's position: the first at (1, 2)
		// and the last at x 7. MTInicio and MTFinal share one icon, as do the two safe markers.
		foreach (Component marca in marcas) marca.gameObject.SendMessage("OnDrawGizmos");

		Assert.Equal(new[] { "atencion.png", "respawn.png", "Stop.png", "Stop.png", "prohibido.png", "prohibido.png" }, Host.Icons.ConvertAll(i => i.icon));
		Assert.Equal((1f, 2f), (Host.Icons[0].position.x, Host.Icons[0].position.y));
		Assert.Equal(7f, Host.Icons[5].position.x);
	}

	[Fact]
	public void LosBotonesDeAnunciosManejanElPlugin()
	{
		AdmobVNTIS admob = new GameObject("AdmobVNTISObject").AddComponent<AdmobVNTIS>();
		AdmobVNTIS_Interstitial intersticial = new GameObject("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial>();
		GameObject mostrar = new GameObject("Mostrar");
		mostrar.AddComponent<GUIText>();
		mostrar.AddComponent<clickToShowBanner>();
		GameObject ocultar = new GameObject("Ocultar");
		ocultar.AddComponent<clickToHideBanner>();
		GameObject margen = new GameObject("Margen");
		margen.AddComponent<clickToShowMargin>();
		GameObject alinear = new GameObject("Alinear");
		alinear.AddComponent<clickToShowMarginAndThenAlign>();
		GameObject reglas = new GameObject("Reglas");
		reglas.AddComponent<clickToShowRules>();
		GameObject cargar = new GameObject("Intersticial");
		cargar.AddComponent<clicktoloadinterstitial>();
		Host.Frame();

		// Showing the banner sets bannerShown and writes "300 216" into the GUIText; hiding clears
		// the flag.
		mostrar.SendMessage("OnMouseDown");
		Assert.True(admob.bannerShown);
		Assert.Equal("300 216", mostrar.GetComponent<GUIText>().text);
		ocultar.SendMessage("OnMouseDown");
		Assert.False(admob.bannerShown);

		margen.SendMessage("OnMouseDown");
		Assert.Equal((0.3f, 0.3f), (admob.marginX, admob.marginY));
		// The rules are set to left alignment and vertical centring; the align button then
		// replaces the margin with (0.1, 0) and the whole rule list with bottom alignment.
		reglas.SendMessage("OnMouseDown");
		Assert.Equal(new[] { AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL }, admob.rules);
		alinear.SendMessage("OnMouseDown");
		Assert.Equal((0.1f, 0f), (admob.marginX, admob.marginY));
		Assert.Equal(new[] { AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM }, admob.rules);

		// The interstitial button loads exactly one interstitial.
		cargar.SendMessage("OnMouseDown");
		Assert.Equal(1, intersticial.interstitials);
	}
}
