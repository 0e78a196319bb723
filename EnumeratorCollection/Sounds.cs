namespace EnumeratorCollection
{
    /// <summary>
    /// One value for each sound the game plays; Sound loads a file of the same name for each.
    /// </summary>
    public enum Sounds
    {
        Crank,
        EnemyDamage,
        MenuMove,
        MenuSwitch,
        Nop,
        PlanClosed,
        PlanUndone,
        Pop,
        RalriLixE,
        Ripple,
        Shot,
        iEnergyWaveExplosion,
        iError,
        iMenuLoop,
        iUpDown
    }
}
