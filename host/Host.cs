// The engine's host part for the game's scripts: it builds the scenes in code, loads scene 0 and
// runs frames from typed commands, one a line: down X Y, move X Y, up, wait S, key K, show.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Registers three scene builders under their names in build order, loads scene 0 and runs one
/// frame, then turns each input line into changes to Input followed by some number of
/// Application.Frame calls. Touches last across commands: dito holds the last touch position, and
/// Input.touches keeps a stationary touch after a down or move, so a wait holds the finger still.
/// The builders put objects on the x-z plane that a downward camera sees, and assign script fields
/// only after each script's Awake has run. show reads positions through Camera.main, which exists
/// only once a scene has built a camera, so Avvia comes first.
/// </summary>
public static class Host
{
    /// <summary>
    /// Last position given to Tocco. An up is sent here, and the next touch's deltaPosition is
    /// measured from it. It starts at (0, 0), so the first down's delta is its own position; down
    /// 100 200 then move 130 180 gives a delta of (30, -20).
    /// </summary>
    private static Vector2 dito;

    public static void Main(string[] args)
    {
        // Both sizes are read only when two or more arguments are given; a single argument is
        // ignored and 1024 by 768 is used. A non-number throws here, before the loop's handler.
        Avvia(args.Length > 1 ? int.Parse(args[0]) : 1024, args.Length > 1 ? int.Parse(args[1]) : 768);
        string riga;
        while ((riga = Console.ReadLine()) != null)
        {
            // Bad numbers and missing words, such as "down 5" reading parole[2], are reported and
            // the loop goes on; any other exception ends the program.
            try
            {
                Esegui(riga);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("bad command: " + riga);
            }
        }
    }

    // Registers the scenes in build order, loads scene 0 and runs the frame that loads it.
    public static void Avvia(int larghezza, int altezza)
    {
        Screen.width = larghezza;
        Screen.height = altezza;
        Application.levels.Add(("Lancio", Lancio));
        Application.levels.Add(("Menu_mob", Menu));
        Application.levels.Add(("Cammello", Cammello));
        Application.LoadLevel(0);
        Application.Frame();
    }

    public static void Esegui(string riga)
    {
        // Runs of spaces are dropped. A blank line has no words, so FirstOrDefault gives null and
        // the default case reports it.
        var parole = riga.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (parole.FirstOrDefault())
        {
            case "down":
                Tocco(TouchPhase.Began, Punto(parole));
                break;
            case "move":
                Tocco(TouchPhase.Moved, Punto(parole));
                break;
            case "up":
                Tocco(TouchPhase.Ended, dito);
                break;
            case "wait":
                // The frame count is S over the fixed step, rounded to even: with 0.02, wait 0.1
                // runs 5 frames and wait 0.01 runs none, since 0.5 rounds to 0; a negative S also
                // runs none.
                for (int i = (int)Math.Round(Numero(parole[1]) / Time.deltaTime); i > 0; i--)
                    Application.Frame();
                break;
            case "key":
                // The key is set for one frame only, so GetKeyDown sees it in that frame and not
                // after.
                Input.key = parole[1];
                Application.Frame();
                Input.key = null;
                break;
            case "show":
                foreach (var g in GameObject.live)
                    Console.WriteLine(Descrivi(g));
                break;
            default:
                Console.WriteLine("unknown command: " + riga);
                break;
        }
    }

    private static float Numero(string testo) => float.Parse(testo, CultureInfo.InvariantCulture);

    private static Vector2 Punto(string[] parole) => new Vector2(Numero(parole[1]), Numero(parole[2]));

    // One frame with the touch in this phase; a touch that is down stays down, still, until it ends.
    private static void Tocco(TouchPhase fase, Vector2 dove)
    {
        Input.touches.Clear();
        Input.touches.Add(new Touch { phase = fase, position = dove, deltaPosition = new Vector2(dove.x - dito.x, dove.y - dito.y) });
        dito = dove;
        Application.Frame();
        // A down or move leaves a stationary touch at the same spot with zero delta, so
        // GetMouseButton stays true through later waits. After an up the list is empty and the
        // mouse reads as released at (0, 0).
        Input.touches.Clear();
        if (fase != TouchPhase.Ended)
            Input.touches.Add(new Touch { phase = TouchPhase.Stationary, position = dove });
    }

    // Where a world point shows on the screen, as "X Y".
    public static string Schermo(Vector3 mondo)
    {
        // Example: the menu camera sits at x 6 with size 45 on a 1024 by 768 screen, so one pixel
        // is 90 / 768 = 0.1171875 units. Livello1 at x -20, z 5 gives 512 + (-26) / 0.1171875 =
        // 290.1 and 384 + 5 / 0.1171875 = 426.7, printed "290 427".
        var schermo = Camera.main.WorldToScreenPoint(mondo);
        return $"{Math.Round(schermo.x)} {Math.Round(schermo.y)}";
    }

    private static string Descrivi(GameObject g)
    {
        var testo = $"{g.name} screen {Schermo(g.transform.position)} position {g.transform.position} scale {g.transform.localScale}";
        var r = g.renderer;
        if (r != null)
            testo += $" {(r.enabled ? "shown" : "hidden")} alpha {r.material.color.a} texture {r.material.mainTexture?.name}";
        return testo;
    }

    private static Vector3 V(float x, float y, float z) => new Vector3(x, y, z);

    private static Texture2D Immagine(string nome) => new Texture2D { name = nome };

    private static GameObject Oggetto(string nome, Vector3 posizione, Vector3 scala, params Type[] parti)
    {
        var g = new GameObject(nome);
        g.transform.position = posizione;
        g.transform.localScale = scala;
        // Each part's Awake runs as it is added: after position and scale are set, but before any
        // field a builder assigns afterwards, such as livello or TextureON. Scripts first see
        // those fields from Start, on the next frame.
        foreach (var parte in parti)
            g.AddComponent(parte);
        return g;
    }

    // An object that is touched: drawn, with a box collider.
    private static GameObject Pulsante(string nome, Vector3 posizione, Vector3 scala, params Type[] parti)
    {
        // The box spans the object's scale about its position, so Livello1, 16 by 12 at x -20, z
        // 5, is hit from x -28 to -12 and z -1 to 11.
        return Oggetto(nome, posizione, scala, new[] { typeof(Renderer), typeof(BoxCollider) }.Concat(parti).ToArray());
    }

    // Cameras sit 50 above the scene, so everything is within the 100 that the shortest raycast reaches.
    private static GameObject Telecamera(float x, params Type[] script)
    {
        var camera = Oggetto("Camera", V(x, 50, 0), V(1, 1, 1), script.Prepend(typeof(Camera)).ToArray());
        // With size 45 the screen's height spans 90 world units along z. At 1024 by 768 the width
        // spans 120, x from -60 to 60 about the camera.
        camera.GetComponent<Camera>().orthographicSize = 45;
        return camera;
    }

    private static void Clip(GameObject g, string nome, Vector3 fine) => g.animation.clips.Add((nome, fine));

    private static void Lancio()
    {
        Telecamera(0);
        Oggetto("Avvio", V(0, 0, 0), V(1, 1, 1), typeof(Start));
        var musica = Pulsante("Musica", V(50, 20, 35), V(6, 1, 6), typeof(AudioSource));
        musica.audio.Play();
        var interruttore = musica.AddComponent<pulsante_musica_OnOff>();
        interruttore.TextureON = Immagine("musica_on");
        interruttore.TextureOFF = Immagine("musica_off");
        musica.renderer.material.mainTexture = interruttore.TextureON;
        musica.AddComponent<Start_Music>();
    }

    private static void Menu()
    {
        var camera = Telecamera(6, typeof(Muovi_Menu));
        Oggetto("Load", V(6, 30, 0), V(140, 1, 90), typeof(Renderer), typeof(load)).transform.parent = camera.transform;
        Pulsante("Livello1", V(-20, 0, 5), V(16, 1, 12), typeof(pulsante_load_level)).GetComponent<pulsante_load_level>().livello = "Cammello";
        // Livello2 at x 100 lies outside the starting view: with the camera at x 6 and a width of
        // 120, the screen covers x -54 to 66.
        Pulsante("Livello2", V(100, 0, 5), V(16, 1, 12), typeof(pulsante_load_level)).GetComponent<pulsante_load_level>().livello = "Cammello";
        Pulsante("AltriGiochi", V(-40, 0, -30), V(10, 1, 8), typeof(pulsante_MoreGame)).GetComponent<pulsante_MoreGame>().indirizzo = "http://www.kidsgames.example/games";
        Pulsante("Facebook", V(-20, 0, -30), V(10, 1, 8), typeof(pulsante_facebook_menu));
        Pulsante("LikeIT", V(0, 0, -30), V(10, 1, 8), typeof(pulsante_LikeIT));

        var facebook = Oggetto("FacebookPAN", V(500, 5, 0), V(60, 1, 40), typeof(Renderer), typeof(Animation));
        Clip(facebook, "fb_entra", V(0, 5, 0));
        Clip(facebook, "fb_esci", V(500, 5, 0));

        // The share panel is built in place at x 0 and then sent away, its parts with it.
        var condividi = Oggetto("Condividi", V(0, 10, 0), V(1, 1, 1), typeof(Animation), typeof(pannello_condividi));
        Clip(condividi, "condividi_entra", V(0, 10, 0));
        Clip(condividi, "condividi_esci", V(1000, 10, 0));
        var pannello = condividi.GetComponent<pannello_condividi>();
        pannello.sfondo = Immagine("sfondo");
        pannello.sfondo_grazie = Immagine("sfondo_grazie");
        Oggetto("Pannello", V(0, 10, 0), V(80, 1, 60), typeof(Renderer)).transform.parent = condividi.transform;
        pannello.PannelloTesti = Oggetto("Pannello_Testi", V(0, 10.5f, 18), V(60, 1, 10), typeof(Renderer));
        pannello.PannelloTesti.transform.parent = condividi.transform;
        Tasto(condividi, "Indietro", -32, 22, typeof(pannello_condividi_back));
        Tasto(condividi, "Email", -20, 0, typeof(pannello_condividi_email));
        Tasto(condividi, "Fb", 0, 0, typeof(pannello_condividi_fb));
        Tasto(condividi, "Vota", 20, 0, typeof(pannello_condividi_rate));
        Tasto(condividi, "Supporto", -10, -18, typeof(pannello_condividi_support));
        Tasto(condividi, "No", 10, -18, typeof(pannello_condividi_no));
        // Moving the parent last shifts every part by 1000 along x, so Email goes from (-20, 11,
        // 0) to (980, 11, 0), the same x as the end of condividi_esci.
        condividi.transform.position = V(1000, 10, 0);
    }

    // A button of the share panel, with its hint where the script has one.
    private static void Tasto(GameObject pannello, string nome, float x, float z, Type script)
    {
        var tasto = Pulsante(nome, V(x, 11, z), V(8, 1, 8));
        var parte = tasto.AddComponent(script);
        // Only a public field named testodifondo gets a hint texture, named testo_ plus the button
        // name; a script without that field is left as is.
        script.GetField("testodifondo")?.SetValue(parte, Immagine("testo_" + nome));
        tasto.transform.parent = pannello.transform;
    }

    // Buttons that pieces may be dropped on lie below the pieces, so a loose piece is always the one touched.
    private static void Cammello()
    {
        Telecamera(0, typeof(AggiustaFovCamera));
        Pulsante("Sfondo", V(0, -5, 0), V(140, 1, 90));
        var gioco = Oggetto("Gioco", V(0, 0, 0), V(1, 1, 1), typeof(Gioco));
        gioco.GetComponent<Gioco>().numeropezzi = 3;
        for (int i = 0; i < 3; i++)
            Oggetto("Pezzo" + (i + 1), V(12 * i - 12, 0, 5), V(10, 1, 10), typeof(Renderer)).transform.parent = gioco.transform;
        Pulsante("blabla", V(35, 3, 22), V(12, 1, 8), typeof(AudioSource), typeof(pulsante_verso)).GetComponent<pulsante_verso>().blabla = Immagine("blabla");
        Oggetto("Pezzo_a_posto", V(0, 0, 0), V(1, 1, 1), typeof(AudioSource));
        // Via's top face at y -1.5 lies above the backdrop's at -4.5, so a ray from the camera at
        // y 50 meets Via at distance 51.5, before the backdrop at 54.5.
        Pulsante("Via", V(0, -2, -25), V(16, 1, 8), typeof(AudioSource), typeof(pulsante_start));
        Pulsante("Menu", V(-50, -2, 32), V(8, 1, 8), typeof(pulsante_menu));
        Oggetto("Load", V(0, 30, 0), V(140, 1, 90), typeof(Renderer), typeof(load));
        var fine = Oggetto("Fine", V(0, 20, 0), V(1, 1, 1), typeof(Animation), typeof(AudioSource), typeof(FineSchema));
        Clip(fine, "fine", V(0, 20, 0));
    }
}
