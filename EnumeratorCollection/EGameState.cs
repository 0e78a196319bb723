namespace EnumeratorCollection
{
    /// <summary>
    /// The states Ripple.Update creates screens for. The screens request some of them under other
    /// names; each of those is an alias of the state it names, so every request reaches a screen.
    /// INIT is the first, default value.
    /// </summary>
    public enum EGameState
    {
        INIT,
        LOGO_SCREEN,
        TITLE_SCREEN,
        PLAY_GAME,
        END_GAME,
        INITIALS_SCREEN,
        LeaderBoard_Entry_OnScreen_Keyboard,
        HIGH_SCORE_SCREEN,
        CREDITS_SCREEN,
        Instructions,
        BEHAVIOR_SCREEN,
        HELP1_SCREEN,
        HELP2_SCREEN,
        HELP3_SCREEN,
        HELP4_SCREEN,
        HELP5_SCREEN,

        MainMenu = TITLE_SCREEN,
        TitleScreenLoader = TITLE_SCREEN,
        Information_Screen = TITLE_SCREEN,
        Options = TITLE_SCREEN,
        Play = PLAY_GAME,
        LeaderBoard_Entry_Screen = INITIALS_SCREEN,
        Score = HIGH_SCORE_SCREEN,
        HighScoreScreen = HIGH_SCORE_SCREEN,
        Credits = CREDITS_SCREEN,
        EnemyCreator = BEHAVIOR_SCREEN,
        PlanMakerCircle = HELP1_SCREEN,
        Circle = HELP1_SCREEN,
        PlanMakerDive = HELP2_SCREEN,
        Dive = HELP2_SCREEN,
        PlanMakerDodge = HELP3_SCREEN,
        Dodge = HELP3_SCREEN,
        PlanMakerTrack = HELP4_SCREEN,
        Track = HELP4_SCREEN,
        PlanMakerWander = HELP5_SCREEN,
        Wander = HELP5_SCREEN
    }
}
