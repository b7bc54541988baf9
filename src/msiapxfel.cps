<?xml version="1.0" encoding="utf-8"?>
<!-- Frequencies exempt from the FCC band rules. Section: BandType, FreqType="Point" (one MHz value
     per child element) or "Range" (child elements with RangeStart and RangeEnd in MHz); Feature:
     FeatureType "Conventional" or "Trunking", child elements with IncludeType = a Section's BandType. -->
<Root>
  <Feature FeatureType="Conventional" />
  <Feature FeatureType="Trunking" />
</Root>
