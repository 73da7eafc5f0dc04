/*
 * Drives the main menu and the map selection by screen coordinates through Game, each test
 * starting a fresh game from the PlayerPrefs text it passes. It then checks the saved PlayerPrefs
 * values, the drawn screen lines and the printed ad and link lines. The coordinates are fixed
 * points of the layout, so moving a control breaks the clicks aimed at it, while Click finds a
 * control by its style and text instead.
 */
using UnityEngine;
using Xunit;

// The main menu and the map selection, played through the terminal.
public class MenuTests
{
	[Fact]
	public void M1_options_set_sound_control_and_language () {
		Game g = new Game("player_coin=500");
		// The top-left click opens the options box, and the three clicks after it set sound,
		// control and language to 1 between them.
		g.Do("click 10 10");
		Assert.Contains("options_box", g.screen);
		g.Do("click 500 200");
		g.Do("click 760 300");
		g.Do("click 760 380");
		Assert.Equal(1, Game.Int("sound"));
		Assert.Equal(1, Game.Int("control"));
		Assert.Equal(1, Game.Int("language"));
		Assert.Contains("Box (492,163,58,72) check", g.screen);
		Assert.Contains("Box (847,276,42,51) check", g.screen);
		// With language now 1 the close button is drawn in Russian, so it is found by that text.
		Assert.Contains("button \"Закрыть\"", g.screen);
		g.Click("button", "Закрыть");
		Assert.DoesNotContain("options_box", g.screen);
	}

	[Fact]
	public void M2_shop_buys_an_item_and_not_without_the_coins () {
		Game g = new Game("player_coin=500");
		g.Do("click 110 270");
		// At 500 coins this item costs 100, leaving 400, which the coin label then shows.
		Assert.Contains("buy_box \"Buy item for 100 coin?\"", g.screen);
		Assert.Contains("icon_calm", g.screen);
		g.Click("button", "Buy");
		Assert.Equal(1, Game.Int("calm"));
		Assert.Equal(400, Game.Int("player_coin"));
		Assert.DoesNotContain("buy_box", g.screen);
		Assert.Contains("Label (1066,28,128,72) text \"400\"", g.screen);

		// With 40 coins the 50-coin item can't be bought: Buy changes neither value, and the box
		// stays open until Cancel.
		g = new Game("player_coin=40");
		g.Do("click 230 400");
		Assert.Contains("\"Buy item for 50 coin?\"", g.screen);
		g.Click("button", "Buy");
		Assert.Equal(0, Game.Int("key"));
		Assert.Equal(40, Game.Int("player_coin"));
		g.Click("button", "Cancel");
		Assert.DoesNotContain("buy_box", g.screen);
	}

	[Fact]
	public void M3_upgrades_cost_more_each_level_and_stop_at_5 () {
		Game g = new Game("player_coin=500 upgrades_magnet_0=2");
		g.Do("click 600 40");
		Assert.Contains("upgrades_box_en", g.screen);
		// At level 2 the magnet upgrade costs 150, so one purchase takes the coins from 500 to 350
		// and the level to 3.
		g.Do("click 860 255");
		Assert.Contains("\"2/5\"", g.screen);
		Assert.Contains("\"Want to improve the efficiency of an magnet for 150 coin?\"", g.screen);
		g.Click("button", "Buy");
		Assert.Equal(3, Game.Int("upgrades_magnet_0"));
		Assert.Equal(350, Game.Int("player_coin"));
		g.Click("button", "Back");
		g.Do("click 400 255");
		Assert.Contains("\"Magnet attracts coins and other elemanty before ship.\"", g.screen);
		g.Click("button", "Back");
		Assert.Contains("upgrades_box_en", g.screen);

		// At level 5 no Buy button is drawn, so no coins can be spent.
		g = new Game("player_coin=5000 upgrades_control_0=5");
		g.Do("click 600 40");
		g.Do("click 860 390");
		Assert.DoesNotContain("\"Buy\"", g.screen);
		Assert.Equal(5000, Game.Int("player_coin"));

		// Level 5 reached with the window still open: Buy takes nothing more.
		g = new Game("player_coin=5000 upgrades_control_0=4");
		g.Do("click 600 40");
		g.Do("click 860 390");
		// From level 4 one purchase costs 250 (5000 to 4750), and the second Buy changes neither
		// value.
		g.Click("button", "Buy");
		g.Click("button", "Buy");
		Assert.Equal(5, Game.Int("upgrades_control_0"));
		Assert.Equal(4750, Game.Int("player_coin"));
	}

	[Fact]
	public void M4_ships_show_their_stars_and_price_and_are_bought () {
		Game g = new Game("player_coin=500");
		Assert.Contains("ships[0]", g.screen);
		// The right arrow shows ship 1 after a second; it isn't owned, so its stars, its 300 price
		// and a Buy button appear, and buying leaves 200 coins.
		g.Do("click 800 600");
		g.Do("wait 1");
		Assert.Equal(1, Game.Int("id_ship"));
		Assert.Contains("ships[1]", g.screen);
		Assert.Contains("Box (972,275,269,45) star[0]", g.screen);
		Assert.Contains("signboard \"300\"", g.screen);
		g.Click("button_buy", "Buy");
		Assert.Contains("\"Buy a ship for 300 coin?\"", g.screen);
		g.Click("button", "Buy");
		Assert.Equal(1, Game.Int("buy_ship_1"));
		Assert.Equal(200, Game.Int("player_coin"));
		g.Do("click 480 600");
		g.Do("wait 1");
		Assert.Equal(0, Game.Int("id_ship"));
	}

	[Fact]
	public void M5_play_opens_the_map_selection_only_with_a_bought_ship () {
		Game g = new Game("id_ship=2");
		// Ship 2 is selected but not bought, so Play stays on the menu; two steps left reach ship
		// 0, and then Play opens the map selection.
		g.Do("click 1100 650");
		Assert.StartsWith("== menu", g.screen);
		g.Do("click 480 600");
		g.Do("wait 1");
		g.Do("click 480 600");
		g.Do("wait 1");
		Assert.StartsWith("== select_map", g.Do("click 1100 650"));
	}

	[Fact]
	public void M6_rating_saves_once_and_opens_the_store_at_4_stars () {
		Game g = new Game();
		g.Do("click 100 650");
		Assert.Contains("fon_rating", g.screen);
		// Save, with the star clicked here, stores done as 1 and prints the store page.
		g.Do("click 740 230");
		Assert.Contains("Box (685,154,116,102) star_rating", g.screen);
		g.Click("button", "Save");
		Assert.Equal(1, Game.Int("done"));
		Assert.Contains("open url: https://play.google.com/store/apps/details?id=com.BrameVio.traficShip", g.Printed);
		// After going to the map selection and back and waiting one frame, the rating box no
		// longer opens, because done is 1.
		g.Do("click 1100 650");
		g.Do("click 100 650");
		g.Do("wait 0.02");
		Assert.DoesNotContain("fon_rating", g.Do("click 100 650"));
	}

	[Fact]
	public void M7_links_open_their_pages () {
		Game g = new Game();
		// Each of the three link buttons prints the page it opens.
		g.Do("click 130 30");
		g.Do("click 220 30");
		g.Do("click 600 690");
		Assert.Contains("open url: http://vk.com/share.php?url=http://twitter.com/intent/tweet&title=Traffic Ship Racing 3d", g.Printed);
		Assert.Contains("open url: http://twitter.com/intent/tweet?text=Steer+your+ship", g.Printed);
		Assert.Contains("open url: http://play.google.com/store/apps/developer?id=BrameVio", g.Printed);
	}

	[Fact]
	public void S1_maps_are_chosen_and_bought_with_coins () {
		// Map 1's record of 321 is shown and map 2 is priced at 2500; with map 2 marked, Play
		// loads nothing because the map isn't bought.
		Game g = new Game("player_coin=3000 record_distance_1=321");
		g.Do("click 1100 650");
		g.Do("wait 0.02");
		Assert.Contains("\"321 m.\"", g.screen);
		Assert.Contains("\"2500 coins.\"", g.screen);
		g.Do("click 1000 300");
		Assert.Contains("Box (998,160,128,40) marker", g.screen);
		g.Do("click 1100 650");
		Assert.DoesNotContain("Loading...", g.screen);
		// Buying map 2 takes the coins from 3000 to 500, and the click at 1000 540 then leaves map
		// 3 unbought.
		g.Do("click 600 300");
		g.Do("click 600 540");
		Assert.Equal(1, Game.Int("buy_map_2"));
		Assert.Equal(500, Game.Int("player_coin"));
		g.Do("click 1000 540");
		Assert.Equal(0, Game.Int("buy_map_3"));
	}

	[Fact]
	public void S2_play_shows_a_hint_in_the_language_and_loads_the_map_5_s_later () {
		// With language 1 the loading text and the hint start with Russian capitals; the map isn't
		// loaded at 4.9 s but is by 5.1 s, which is also the wait in Game.Race.
		Game g = new Game("language=1");
		g.Do("click 1100 650");
		g.Do("click 1100 650");
		Assert.Contains("black_phon \"Загрузка...\"", g.screen);
		Assert.Matches("Label \\(128,480,1066,180\\) text \"[А-Я]", g.screen);
		Assert.StartsWith("== select_map", g.Do("wait 4.9"));
		Assert.StartsWith("== map_1", g.Do("wait 0.2"));
	}

	[Fact]
	public void S3_back_links_and_banner () {
		Game g = new Game();
		// The map selection loads and shows the bottom banner; from there the same three links
		// print their pages, and 100 650 returns to the menu.
		g.Do("click 1100 650");
		g.Do("click 40 30");
		g.Do("click 170 30");
		g.Do("click 600 690");
		Assert.Contains("ad: load banner SMART_BANNER BOTTOM_CENTER\nad: show banner", g.Printed.Replace("\r", ""));
		Assert.Contains("open url: http://vk.com/share.php?url=", g.Printed);
		Assert.Contains("open url: http://twitter.com/intent/tweet?text=", g.Printed);
		Assert.Contains("open url: http://play.google.com/store/apps/developer?id=BrameVio", g.Printed);
		Assert.StartsWith("== menu", g.Do("click 100 650"));
	}
}
