/*
 * Drives a four-row results board: every frame it pulls four racers' standings, points and health
 * from three other components by calling their methods by name, then writes labelled text into the
 * row whose index equals that racer's standing. Update runs the position pass first because the
 * points and health passes reuse the four Position_ fields it fills to pick a row. Numeric values
 * come back as objects and are unboxed to float or int. Names are joined to their label through a
 * runtime addition operator and coerced back to string. Pressing Fire1 also requests the
 * Start_Menu scene.
 */
using System;

/// <summary>
/// Unity serializes the public fields below, so the GameObject and TextMesh references are wired in
/// the inspector rather than found in code.
/// </summary>
[Serializable]
public class Statistics : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// The four Health_ floats hold the last values read in SetHealthPlayers. They are only written
    /// there and only read to build the health text, so they act as a per-frame cache.
    /// </summary>
    private float Health_Green = 0f;

    private float Health_Player = 0f;

    private float Health_Black = 0f;

    private float Health_Red = 0f;

    /// <summary>
    /// The four Points_ floats are filled in SetPointsPlayers and used only to format the points
    /// rows in that same call.
    /// </summary>
    private float Points_Green = 0f;

    private float Points_Player = 0f;

    private float Points_Black = 0f;

    private float Points_Red = 0f;

    /// <summary>
    /// Standings are public but are overwritten from Stat_Position at the start of every Update, so
    /// inspector values do not survive the first frame. A value outside 1 to 4, such as the initial
    /// 0, matches no case, and that racer then writes to no row.
    /// </summary>
    public int Position_Green = 0;

    public int Position_Player = 0;

    public int Position_Black = 0;

    public int Position_Red = 0;

    /// <summary>
    /// The points figures are read from a component named "Stat_Damage" on this object, not from
    /// one named after points.
    /// </summary>
    public UnityEngine.GameObject m_Points;

    /// <summary>
    /// Must carry a component named "Stat_Position". It supplies both the standings and the display
    /// names.
    /// </summary>
    public UnityEngine.GameObject m_Position;

    /// <summary>
    /// Must carry a component named "Stat_Health", from which the four health values are read.
    /// </summary>
    public UnityEngine.GameObject m_Health;

    /// <summary>
    /// Row N of each column belongs to place N, not to a fixed racer. For example, m_PosTextMesh2
    /// shows whoever currently stands second.
    /// </summary>
    public UnityEngine.TextMesh m_PosTextMesh1;

    public UnityEngine.TextMesh m_PosTextMesh2;

    public UnityEngine.TextMesh m_PosTextMesh3;

    public UnityEngine.TextMesh m_PosTextMesh4;

    /// <summary>
    /// Points rows follow the same place-indexed layout as the position rows, so a racer's points
    /// sit beside their name.
    /// </summary>
    public UnityEngine.TextMesh m_PointsTextMesh1;

    public UnityEngine.TextMesh m_PointsTextMesh2;

    public UnityEngine.TextMesh m_PointsTextMesh3;

    public UnityEngine.TextMesh m_PointsTextMesh4;

    /// <summary>
    /// Health rows use the same place index, completing the third column of each row.
    /// </summary>
    public UnityEngine.TextMesh m_HealthTextMesh1;

    public UnityEngine.TextMesh m_HealthTextMesh2;

    public UnityEngine.TextMesh m_HealthTextMesh3;

    public UnityEngine.TextMesh m_HealthTextMesh4;

    /// <summary>
    /// Called by Unity once per frame while the component is enabled. It keeps the board current
    /// without any event wiring.
    /// </summary>
    public void Update()
    {
        // The scene change is requested before the refresh calls, and the three calls below still
        // run in this same Update.
        if (UnityEngine.Input.GetButton("Fire1")) UnityEngine.Application.LoadLevel("Start_Menu");
        // Must run first: SetPointsPlayers and SetHealthPlayers choose rows from the Position_
        // fields, so calling them earlier would place values by last frame's standings.
        SetPositionPlayers();
        SetPointsPlayers();
        SetHealthPlayers();
    }

    public void SetHealthPlayers()
    {
        // The component is found by its string name and cast to MonoBehaviour, and the lookup is
        // repeated on every call.
        UnityEngine.MonoBehaviour _HealthPlayers = (UnityEngine.MonoBehaviour)m_Health.GetComponent("Stat_Health");
        // Invoke calls GetHealthPlayer by name at run time with no arguments. UnboxSingle turns
        // the returned object into a float.
        Health_Player = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.Invoke(_HealthPlayers, "GetHealthPlayer", new object[] {}, typeof(UnityEngine.MonoBehaviour)));
        Health_Red = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.Invoke(_HealthPlayers, "GetHealthRed", new object[] {}, typeof(UnityEngine.MonoBehaviour)));
        Health_Green = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.Invoke(_HealthPlayers, "GetHealthGreen", new object[] {}, typeof(UnityEngine.MonoBehaviour)));
        Health_Black = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.Invoke(_HealthPlayers, "GetHealthBlack", new object[] {}, typeof(UnityEngine.MonoBehaviour)));
        {
            // The player's standing picks the row. For example, with Position_Player = 3 and
            // Health_Player = 80, m_HealthTextMesh3 ends up reading "Health: 80".
            switch (Position_Player)
            {
                case 1:
                {
                    // Resetting to the bare label before appending keeps the text from growing.
                    // Without it, a row showing "Health: 80" would become "Health: 8080" on the
                    // next frame.
                    m_HealthTextMesh1.text = "Health: ";
                    // float.ToString follows the current culture, so a value like 72.5 may show a
                    // comma as the decimal separator on some systems.
                    m_HealthTextMesh1.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_HealthTextMesh1.text, Health_Player.ToString());
                    break;
                }
                case 2:
                {
                    m_HealthTextMesh2.text = "Health: ";
                    m_HealthTextMesh2.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_HealthTextMesh2.text, Health_Player.ToString());
                    break;
                }
                case 3:
                {
                    m_HealthTextMesh3.text = "Health: ";
                    m_HealthTextMesh3.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_HealthTextMesh3.text, Health_Player.ToString());
                    break;
                }
                case 4:
                {
                    m_HealthTextMesh4.text = "Health: ";
                    m_HealthTextMesh4.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_HealthTextMesh4.text, Health_Player.ToString());
                    break;
                }
            }
        }
        {
            // Red's pass runs after the player's. If both report the same standing, Red's text
            // replaces the player's in that row for this frame.
            switch (Position_Red)
            {
                case 1:
                {
                    m_HealthTextMesh1.text = "Health: ";
                    m_HealthTextMesh1.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_HealthTextMesh1.text, Health_Red.ToString());
                    break;
                }
                case 2:
                {
                    m_HealthTextMesh2.text = "Health: ";
                    m_HealthTextMesh2.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_HealthTextMesh2.text, Health_Red.ToString());
                    break;
                }
                case 3:
                {
                    m_HealthTextMesh3.text = "Health: ";
                    m_HealthTextMesh3.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_HealthTextMesh3.text, Health_Red.ToString());
                    break;
                }
                case 4:
                {
                    m_HealthTextMesh4.text = "Health: ";
                    m_HealthTextMesh4.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_HealthTextMesh4.text, Health_Red.ToString());
                    break;
                }
            }
        }
        {
            // Green writes after Player and Red, so in a shared standing its value would be the
            // one left in the row unless Black also shares it.
            switch (Position_Green)
            {
                case 1:
                {
                    m_HealthTextMesh1.text = "Health: ";
                    m_HealthTextMesh1.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_HealthTextMesh1.text, Health_Green.ToString());
                    break;
                }
                case 2:
                {
                    m_HealthTextMesh2.text = "Health: ";
                    m_HealthTextMesh2.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_HealthTextMesh2.text, Health_Green.ToString());
                    break;
                }
                case 3:
                {
                    m_HealthTextMesh3.text = "Health: ";
                    m_HealthTextMesh3.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_HealthTextMesh3.text, Health_Green.ToString());
                    break;
                }
                case 4:
                {
                    m_HealthTextMesh4.text = "Health: ";
                    m_HealthTextMesh4.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_HealthTextMesh4.text, Health_Green.ToString());
                    break;
                }
            }
        }
        {
            // Black is the last pass, so its value holds any row it shares with another racer. A
            // row no racer claims keeps whatever text it had before.
            switch (Position_Black)
            {
                case 1:
                {
                    m_HealthTextMesh1.text = "Health: ";
                    m_HealthTextMesh1.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_HealthTextMesh1.text, Health_Black.ToString());
                    break;
                }
                case 2:
                {
                    m_HealthTextMesh2.text = "Health: ";
                    m_HealthTextMesh2.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_HealthTextMesh2.text, Health_Black.ToString());
                    break;
                }
                case 3:
                {
                    m_HealthTextMesh3.text = "Health: ";
                    m_HealthTextMesh3.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_HealthTextMesh3.text, Health_Black.ToString());
                    break;
                }
                case 4:
                {
                    m_HealthTextMesh4.text = "Health: ";
                    m_HealthTextMesh4.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_HealthTextMesh4.text, Health_Black.ToString());
                    break;
                }
            }
        }
    }

    public void SetPointsPlayers()
    {
        // Points come from the component looked up as "Stat_Damage". The four getters are called
        // by name and unboxed to float, like the health values.
        UnityEngine.MonoBehaviour _DamagePlayers = (UnityEngine.MonoBehaviour)m_Points.GetComponent("Stat_Damage");
        Points_Player = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.Invoke(_DamagePlayers, "GetPointsPlayer", new object[] {}, typeof(UnityEngine.MonoBehaviour)));
        Points_Red = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.Invoke(_DamagePlayers, "GetPointsRed", new object[] {}, typeof(UnityEngine.MonoBehaviour)));
        Points_Green = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.Invoke(_DamagePlayers, "GetPointsGreen", new object[] {}, typeof(UnityEngine.MonoBehaviour)));
        Points_Black = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.Invoke(_DamagePlayers, "GetPointsBlack", new object[] {}, typeof(UnityEngine.MonoBehaviour)));
        {
            // Rows are chosen by the same Position_ values as the health pass, so each racer's
            // points land in the row their name occupies.
            switch (Position_Player)
            {
                case 1:
                {
                    m_PointsTextMesh1.text = "Points: ";
                    // Appending to the freshly reset label gives, for Points_Player = 12.5, the
                    // text "Points: 12.5".
                    m_PointsTextMesh1.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_PointsTextMesh1.text, Points_Player.ToString());
                    break;
                }
                case 2:
                {
                    m_PointsTextMesh2.text = "Points: ";
                    m_PointsTextMesh2.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_PointsTextMesh2.text, Points_Player.ToString());
                    break;
                }
                case 3:
                {
                    m_PointsTextMesh3.text = "Points: ";
                    m_PointsTextMesh3.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_PointsTextMesh3.text, Points_Player.ToString());
                    break;
                }
                case 4:
                {
                    m_PointsTextMesh4.text = "Points: ";
                    m_PointsTextMesh4.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_PointsTextMesh4.text, Points_Player.ToString());
                    break;
                }
            }
        }
        {
            // The Red points pass follows the player's. The same overwrite rule as in the health
            // pass applies when standings coincide.
            switch (Position_Red)
            {
                case 1:
                {
                    m_PointsTextMesh1.text = "Points: ";
                    m_PointsTextMesh1.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_PointsTextMesh1.text, Points_Red.ToString());
                    break;
                }
                case 2:
                {
                    m_PointsTextMesh2.text = "Points: ";
                    m_PointsTextMesh2.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_PointsTextMesh2.text, Points_Red.ToString());
                    break;
                }
                case 3:
                {
                    m_PointsTextMesh3.text = "Points: ";
                    m_PointsTextMesh3.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_PointsTextMesh3.text, Points_Red.ToString());
                    break;
                }
                case 4:
                {
                    m_PointsTextMesh4.text = "Points: ";
                    m_PointsTextMesh4.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_PointsTextMesh4.text, Points_Red.ToString());
                    break;
                }
            }
        }
        {
            // The Green points pass. The case bodies mirror the other racers and differ only in
            // which Points_ field is appended.
            switch (Position_Green)
            {
                case 1:
                {
                    m_PointsTextMesh1.text = "Points: ";
                    m_PointsTextMesh1.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_PointsTextMesh1.text, Points_Green.ToString());
                    break;
                }
                case 2:
                {
                    m_PointsTextMesh2.text = "Points: ";
                    m_PointsTextMesh2.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_PointsTextMesh2.text, Points_Green.ToString());
                    break;
                }
                case 3:
                {
                    m_PointsTextMesh3.text = "Points: ";
                    m_PointsTextMesh3.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_PointsTextMesh3.text, Points_Green.ToString());
                    break;
                }
                case 4:
                {
                    m_PointsTextMesh4.text = "Points: ";
                    m_PointsTextMesh4.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_PointsTextMesh4.text, Points_Green.ToString());
                    break;
                }
            }
        }
        {
            // The Black points pass comes last, so it has the final say on any row it shares.
            switch (Position_Black)
            {
                case 1:
                {
                    m_PointsTextMesh1.text = "Points: ";
                    m_PointsTextMesh1.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_PointsTextMesh1.text, Points_Black.ToString());
                    break;
                }
                case 2:
                {
                    m_PointsTextMesh2.text = "Points: ";
                    m_PointsTextMesh2.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_PointsTextMesh2.text, Points_Black.ToString());
                    break;
                }
                case 3:
                {
                    m_PointsTextMesh3.text = "Points: ";
                    m_PointsTextMesh3.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_PointsTextMesh3.text, Points_Black.ToString());
                    break;
                }
                case 4:
                {
                    m_PointsTextMesh4.text = "Points: ";
                    m_PointsTextMesh4.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(m_PointsTextMesh4.text, Points_Black.ToString());
                    break;
                }
            }
        }
    }

    public void SetPositionPlayers()
    {
        // All four standings are read before any text is written. Each one is unboxed with
        // UnboxInt32 so it can drive an int switch here and in the two later passes.
        UnityEngine.MonoBehaviour _PositionPlayers = (UnityEngine.MonoBehaviour)m_Position.GetComponent("Stat_Position");
        Position_Player = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(UnityScript.Lang.UnityRuntimeServices.Invoke(_PositionPlayers, "GetPositionPlayer", new object[] {}, typeof(UnityEngine.MonoBehaviour)));
        Position_Red = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(UnityScript.Lang.UnityRuntimeServices.Invoke(_PositionPlayers, "GetPositionRed", new object[] {}, typeof(UnityEngine.MonoBehaviour)));
        Position_Green = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(UnityScript.Lang.UnityRuntimeServices.Invoke(_PositionPlayers, "GetPositionGreen", new object[] {}, typeof(UnityEngine.MonoBehaviour)));
        Position_Black = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(UnityScript.Lang.UnityRuntimeServices.Invoke(_PositionPlayers, "GetPositionBlack", new object[] {}, typeof(UnityEngine.MonoBehaviour)));
        // The name is kept as a plain object, since the getter's result is not unboxed. It is
        // combined with the label only inside the switch below.
        object PlayerName = UnityScript.Lang.UnityRuntimeServices.Invoke(_PositionPlayers, "GetPlayerName", new object[] {}, typeof(UnityEngine.MonoBehaviour));
        {
            // The standing picks both the row and its ordinal label. Place 2 writes to
            // m_PosTextMesh2 with the label "2nd: ".
            switch (Position_Player)
            {
                case 1:
                {
                    // The label is written first, and the next line reads it back as the left
                    // operand of the addition.
                    m_PosTextMesh1.text = "1st: ";
                    // InvokeBinaryOperator resolves op_Addition from the run-time types of the
                    // label string and the name object. Coerce converts the sum back to string. A
                    // name value "Ann" in first place gives "1st: Ann".
                    m_PosTextMesh1.text = ((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", m_PosTextMesh1.text, PlayerName), typeof(string)));
                    break;
                }
                case 2:
                {
                    m_PosTextMesh2.text = "2nd: ";
                    m_PosTextMesh2.text = ((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", m_PosTextMesh2.text, PlayerName), typeof(string)));
                    break;
                }
                case 3:
                {
                    m_PosTextMesh3.text = "3rd: ";
                    m_PosTextMesh3.text = ((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", m_PosTextMesh3.text, PlayerName), typeof(string)));
                    break;
                }
                case 4:
                {
                    m_PosTextMesh4.text = "4th: ";
                    m_PosTextMesh4.text = ((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", m_PosTextMesh4.text, PlayerName), typeof(string)));
                    break;
                }
            }
        }
        // Red's name is fetched just before its own switch. It is used only when Position_Red is
        // between 1 and 4.
        object RedName = UnityScript.Lang.UnityRuntimeServices.Invoke(_PositionPlayers, "GetRedName", new object[] {}, typeof(UnityEngine.MonoBehaviour));
        {
            switch (Position_Red)
            {
                case 1:
                {
                    m_PosTextMesh1.text = "1st: ";
                    // The same label-then-append pattern as the player's rows, here with RedName
                    // as the right operand.
                    m_PosTextMesh1.text = ((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", m_PosTextMesh1.text, RedName), typeof(string)));
                    break;
                }
                case 2:
                {
                    m_PosTextMesh2.text = "2nd: ";
                    m_PosTextMesh2.text = ((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", m_PosTextMesh2.text, RedName), typeof(string)));
                    break;
                }
                case 3:
                {
                    m_PosTextMesh3.text = "3rd: ";
                    m_PosTextMesh3.text = ((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", m_PosTextMesh3.text, RedName), typeof(string)));
                    break;
                }
                case 4:
                {
                    m_PosTextMesh4.text = "4th: ";
                    m_PosTextMesh4.text = ((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", m_PosTextMesh4.text, RedName), typeof(string)));
                    break;
                }
            }
        }
        // Green's name is fetched in the same way. Its switch can overwrite any row already
        // written for the player or Red in this call.
        object GreenName = UnityScript.Lang.UnityRuntimeServices.Invoke(_PositionPlayers, "GetGreenName", new object[] {}, typeof(UnityEngine.MonoBehaviour));
        {
            switch (Position_Green)
            {
                case 1:
                {
                    m_PosTextMesh1.text = "1st: ";
                    // The row text is rebuilt from the label each frame, so a racer who changes
                    // place leaves no stale name in the row they vacated. That holds only when
                    // another racer takes that place.
                    m_PosTextMesh1.text = ((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", m_PosTextMesh1.text, GreenName), typeof(string)));
                    break;
                }
                case 2:
                {
                    m_PosTextMesh2.text = "2nd: ";
                    m_PosTextMesh2.text = ((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", m_PosTextMesh2.text, GreenName), typeof(string)));
                    break;
                }
                case 3:
                {
                    m_PosTextMesh3.text = "3rd: ";
                    m_PosTextMesh3.text = ((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", m_PosTextMesh3.text, GreenName), typeof(string)));
                    break;
                }
                case 4:
                {
                    m_PosTextMesh4.text = "4th: ";
                    m_PosTextMesh4.text = ((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", m_PosTextMesh4.text, GreenName), typeof(string)));
                    break;
                }
            }
        }
        // Black's name is fetched last, matching the order of the points and health passes.
        object BlackName = UnityScript.Lang.UnityRuntimeServices.Invoke(_PositionPlayers, "GetBlackName", new object[] {}, typeof(UnityEngine.MonoBehaviour));
        {
            switch (Position_Black)
            {
                case 1:
                {
                    m_PosTextMesh1.text = "1st: ";
                    // Because Black writes last, a row that Black shares with another racer shows
                    // Black's name.
                    m_PosTextMesh1.text = ((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", m_PosTextMesh1.text, BlackName), typeof(string)));
                    break;
                }
                case 2:
                {
                    m_PosTextMesh2.text = "2nd: ";
                    m_PosTextMesh2.text = ((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", m_PosTextMesh2.text, BlackName), typeof(string)));
                    break;
                }
                case 3:
                {
                    m_PosTextMesh3.text = "3rd: ";
                    m_PosTextMesh3.text = ((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", m_PosTextMesh3.text, BlackName), typeof(string)));
                    break;
                }
                case 4:
                {
                    m_PosTextMesh4.text = "4th: ";
                    m_PosTextMesh4.text = ((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", m_PosTextMesh4.text, BlackName), typeof(string)));
                    break;
                }
            }
        }
    }

    /// <summary>
    /// The body is empty, so calling Main has no effect. All per-frame work goes through Update.
    /// </summary>
    public void Main()
    {
    }
}
