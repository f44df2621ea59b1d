namespace AuditTrail {
} // namespace
